namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface ICleanup
    {
        void Cleanup();
    }
}
