/*
 * Open or closed state, used by portfolio params and item view models.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum PortfolioItemStatus
    {
        Open,
        Closed,
    }
}
