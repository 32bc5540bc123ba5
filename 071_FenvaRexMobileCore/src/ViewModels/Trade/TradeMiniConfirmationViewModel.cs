/*
 * Shows the compact confirmation after a trade or order and offers a way to view the resulting
 * positions. During item preparation it first tries to build a closed-trade summary from the first
 * order in the response: DMA orders take their own path, other orders need a successful close, and
 * their realised profit and loss is summed. If that summary exists it becomes the single
 * confirmation item; otherwise the mapped transaction result is shown. Initialization also hides
 * take-profit and stop-loss lines for orders on the chart and starts a notification prompt without
 * awaiting it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using MvvmCross.Commands;
using MapsterMapper;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.TradeTicket.Shared.Actions;

namespace FenvaRex.Mobile.Core.ViewModels.Trade;

public class TradeMiniConfirmationViewModel : TradeConfirmationViewModelBase, IMiniConfirmationViewModel
{
    public string NavigationButtonTitle => LocalizationProvider["ViewPositions"];

    public override PortfolioScreen ResultsScreen { get; }
    public override bool CanExecuteUpdate => true;

    private readonly TradeAndOrderNotificationConfirmationTriggerAction _tradeAndOrderNotificationConfirmationTriggerAction;
    private readonly IMapper _mapper;
    private bool _notificationConfirmationShown;

    public TradeMiniConfirmationViewModel(
        IViewMiniTransactionResultsCommandBuilder viewMiniTransactionResultsCommandBuilder,
        IChartContainerPOFactory chartContainerPOFactory,
        TradeAndOrderNotificationConfirmationTriggerAction tradeAndOrderNotificationConfirmationTriggerAction,
        IMarketPriceObserver marketPriceObserver,
        IMarginObserver marginObserver,
        IMapper mapper)
        : base(chartContainerPOFactory, marketPriceObserver, marginObserver)
    {
        _tradeAndOrderNotificationConfirmationTriggerAction = tradeAndOrderNotificationConfirmationTriggerAction;
        _mapper = mapper;

        // The command is tied to this view model as its data context and tagged as a user action
        // invoked from the viewer.
        ViewTransactionResultsCommand = viewMiniTransactionResultsCommandBuilder
            .AttachDataContext(this)
            .AttachActionSource(ActionSource.UserAction)
            .AttachInvocationOrigin(InvocationOrigin.Viewer)
            .BuildCommand();
    }
    
    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();

        MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = false;
        // Not awaited, so initialization finishes without waiting for the prompt; the flag in the
        // called method keeps repeat initializations from showing it again.
        ShowNotificationConfirmationIfRequired().FireAndForget();
    }
    
    protected override void PrepareBeforeAddingConfirmationItems()
    {
        CreateFullyClosedPOs();
        
        // A closed-trade summary takes priority, so the transaction details item is built only
        // when no summary exists.
        if (FullyOrPartialClosedTradeInfoPO is not null)
        {
            return;
        }

        TransactionDetailsInfoPO = new TradeConfirmationInfoPO(LocalizationProvider["TradeConfirmationViewModelTitle"],
        _mapper.Map<IPositionPO>(TransactionResult));
    }
    
    protected override void AddTradeConfirmationItems()
    {
        // Exactly one item is added, matching the choice made in
        // PrepareBeforeAddingConfirmationItems.
        if (FullyOrPartialClosedTradeInfoPO is not null)
        {
            TransactionConfirmationItems.Add(FullyOrPartialClosedTradeInfoPO);
        }
        else
        {
            TransactionConfirmationItems.Add(TransactionDetailsInfoPO);
        }
    }

    private void CreateFullyClosedPOs()
    {
        var actions = NavigationParameter.TradeOrderResponse?.Actions;
        // Only the first order in the response is considered; any others are ignored.
        var orderDetails = NavigationParameter.TradeOrderResponse?.Orders?.FirstOrDefault();

        // DMA orders are handled before the null and closed-state checks, so they skip the
        // successful-close requirement.
        if (orderDetails is IDMAOrderDetails dmaOrderDetails)
        {
            HandleDmaTrade(dmaOrderDetails);
            return;
        }

        if (actions is null || orderDetails is null || !orderDetails!.IsSuccessfullyClosed)
        {
            return;
        }
        
        var currency = CurrencyRepository.FindProfitAndLossCurrency(MarketPO.Market);
        // Only partial-close and full-close actions count; for example, actions of +12.5 (partial)
        // and −2.5 (full) give 10 in the market's profit-and-loss currency.
        var profitAndLoss = actions
                .Where(a => a.OrderActionType is OrderActionType.PartialClose or OrderActionType.FullClose)
                .Sum(a => a.ProfitAndLoss);

        var profitAndLossMoney  = MoneyFactory.Create(profitAndLoss, currency);

        InitializePartialOrFullyClosedTradeInfoPO(profitAndLossMoney, orderDetails);
    }

    private void HandleDmaTrade(IDMAOrderDetails dmaOrderDetails)
    {
        // A DMA summary with empty money is built only when there is no transaction result.
        if (TransactionResult is not null)
        {
            return;
        }
        
        InitializePartialOrFullyClosedTradeInfoPO(Money.Empty, dmaOrderDetails);
    }
    
    private async Task ShowNotificationConfirmationIfRequired()
    {
        if (_notificationConfirmationShown)
        {
            return;
        }

        // The flag is set before awaiting, so a second call made while the prompt is still running
        // returns at once.
        _notificationConfirmationShown = true;
        
        await _tradeAndOrderNotificationConfirmationTriggerAction
            .ExecuteGuarded(NotificationConfirmationSource.TradeMiniConfirmationShown);
    }
}
