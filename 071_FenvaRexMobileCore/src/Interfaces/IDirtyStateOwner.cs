namespace FenvaRex.Mobile.Core.Interfaces
{
    /// <summary>Holds user input that differs from its initial state.</summary>
    public interface IDirtyStateOwner
    {
        bool IsDirty { get; }
    }
}
