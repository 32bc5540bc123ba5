/*
 * Extends the portfolio more-menu parameters with one extra flag, ItemsInNet, and passes the other
 * three constructor arguments unchanged to the base class.
 */
namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;

public class OpenPositionsMoreMenuParams : PortfolioItemMoreMenuParams
{
    public OpenPositionsMoreMenuParams(
        Action requestDismissingSnackbars,
        bool isAdvancedView,
        bool hasAnyItemsToClose,
        bool itemsInNet)
        : base(requestDismissingSnackbars, isAdvancedView, hasAnyItemsToClose)
    {
        ItemsInNet = itemsInNet;
    }

    public bool ItemsInNet { get; }
}
