/*
 * Shows the confirmation for a placed order. It turns the transaction result into an order
 * presentation object, wraps it with a localised title, and adds that single item to the
 * confirmation list. Initialisation hides take-profit and stop-loss lines on the chart. It then
 * starts the notification-confirmation prompt without waiting for it. The view-results command
 * opens the live portfolio screen and is tagged as coming from the buy/sell confirmation.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Orders;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using MapsterMapper;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.TradeTicket.Shared.Actions;

namespace FenvaRex.Mobile.Core.ViewModels.Trade;

public class OrderMiniConfirmationViewModel
    : ConfirmationViewModelBase<IOrder, IOrderPO>, IMiniConfirmationViewModel
{
    private readonly TradeAndOrderNotificationConfirmationTriggerAction _tradeAndOrderNotificationConfirmationTriggerAction;
    private readonly IMapper _mapper;
    private bool _notificationConfirmationShown;

    public OrderMiniConfirmationViewModel(IViewMiniTransactionResultsCommandBuilder viewMiniTransactionResultsCommandBuilder,
        IChartContainerPOFactory chartContainerPOFactory,
        TradeAndOrderNotificationConfirmationTriggerAction tradeAndOrderNotificationConfirmationTriggerAction,
        IMarketPriceObserver marketPriceObserver,
        IMapper mapper) : base(chartContainerPOFactory, marketPriceObserver)
    {
        _tradeAndOrderNotificationConfirmationTriggerAction = tradeAndOrderNotificationConfirmationTriggerAction;
        _mapper = mapper;
        // The command is bound to this view model, marked as a user action and tagged with the
        // BuySellConfirmation origin.
        ViewTransactionResultsCommand = viewMiniTransactionResultsCommandBuilder.AttachDataContext(this)
                                                                                .AttachActionSource(ActionSource.UserActionSource)
                                                                                .AttachInvocationOrigin(InvocationOrigin.BuySellConfirmation)
                                                                                .BuildCommand();
    }

    public override bool CanExecuteUpdate => true;
    
    public string NavigationButtonTitle => LocalizationProvider["ViewOrders"];

    public override PortfolioScreen ResultsScreen => PortfolioScreen.LiveScreen;

    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();
        
        MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = false;
        MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = false;

        // The prompt is not awaited, so initialisation finishes while the prompt is still running.
        ShowNotificationConfirmationIfRequired().FireAndForget();
    }

    protected override void PrepareBeforeAddingConfirmationItems()
    {
        // Builds the order object from TransactionResult, so TransactionResult must already be set
        // when this runs.
        var transactionDetails = _mapper.Map<IOrderPO>(TransactionResult);

        TransactionDetailsInfoPO = new OrderConfirmationInfoPO(
            LocalizationProvider["OrderConfirmationViewModelTitle"], transactionDetails);
    }

    protected override void AddTradeConfirmationItems()
    {
        // Adds the object that PrepareBeforeAddingConfirmationItems stored. If that has not run,
        // whatever TransactionDetailsInfoPO currently holds is added.
        TransactionConfirmationItems.Add(TransactionDetailsInfoPO);
    }

    private async Task ShowNotificationConfirmationIfRequired()
    {
        if (_notificationConfirmationShown)
        {
            return;
        }

        // The flag is set before the await, so a second call made while the first is still running
        // also returns early. It is never reset, so the prompt is triggered at most once per
        // instance.
        _notificationConfirmationShown = true;
        await _tradeAndOrderNotificationConfirmationTriggerAction.ExecuteGuarded(Enums.PushNotifications.NotificationConfirmationSource.OrderConfirmationScreen);
    }
}
