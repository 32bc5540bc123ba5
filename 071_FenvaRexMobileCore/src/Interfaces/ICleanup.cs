namespace FenvaRex.Mobile.Core.Interfaces
{
    /// <summary>An item that releases what it prepared when it is hidden (e.g. a tab being left).</summary>
    public interface ICleanup
    {
        void Cleanup();
    }
}
