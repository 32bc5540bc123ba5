/*
 * Lists the states a screen or order flow can be in.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum State
    {
        Create,
        Update,
        New,
        Add,
        Amend,
        Edit,
        Pending,
        Open,
        Simple,
        Advanced,
        NewOffer
    }
}
