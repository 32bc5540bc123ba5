/*
 * Releases a semaphore, returning false instead of throwing when the count is already at its
 * maximum.
 */
using System.Threading;

namespace FenvaRex.Mobile.Core.Extensions.SemaphoreSlimExtensions
{
    public static class SemaphoreSlimExtensions
    {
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
