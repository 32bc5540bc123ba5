/*
 * Portfolio more-menu action for active orders that reuses all behaviour of the shared base and
 * only supplies the localized text, looked up by the CancelAllOrders key, for the option that
 * closes all items.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Base;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public class ActiveOrdersMoreMenuAction
    : PortfolioItemMoreMenuActionBase<PortfolioItemMoreMenuParams>, IActiveOrdersMoreMenuAction
{
    public ActiveOrdersMoreMenuAction(IDialogService dialogService,
        IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher) : base(dialogService, mainThreadAsyncDispatcher)
    {
    }

    protected override string CloseAllItemsOptionTitle => LocalizationProvider["CancelAllOrders"];
}
