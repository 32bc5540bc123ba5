/*
 * Immutable bundle of more-menu inputs: a callback for dismissing snackbars plus two flags, all
 * set once in the constructor and exposed through get-only properties.
 */
namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;

public class PortfolioItemMoreMenuParams
{
    public PortfolioItemMoreMenuParams(Action requestDismissingSnackbars, bool isAdvancedView, bool hasAnyItemsToClose)
    {
        RequestDismissingSnackbars = requestDismissingSnackbars;
        IsAdvancedView = isAdvancedView;
        HasAnyItemsToClose = hasAnyItemsToClose;
    }

    public Action RequestDismissingSnackbars { get; }

    public bool IsAdvancedView { get; }

    public bool HasAnyItemsToClose { get; }
}
