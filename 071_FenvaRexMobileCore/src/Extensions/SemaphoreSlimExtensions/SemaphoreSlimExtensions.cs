using System.Threading;

namespace FenvaRex.Mobile.Core.Extensions.SemaphoreSlimExtensions
{
    public static class SemaphoreSlimExtensions
    {
        /// <summary>Releases <paramref name="semaphore"/> once; returns false instead of throwing when it is already at its maximum count.</summary>
        public static bool TryRelease(this SemaphoreSlim semaphore)
        {
            try
            {
                semaphore.Release();
                return true;
            }
            catch (SemaphoreFullException)
            {
                return false;
            }
        }
    }
}
