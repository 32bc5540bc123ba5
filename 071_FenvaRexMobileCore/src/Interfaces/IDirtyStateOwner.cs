namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface IDirtyStateOwner
    {
        bool IsDirty { get; }
    }
}
