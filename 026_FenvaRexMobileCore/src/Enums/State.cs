namespace FenvaRex.Mobile.Core.Enums
{
    public enum State
    {
        Create,
        Update
    }
}
