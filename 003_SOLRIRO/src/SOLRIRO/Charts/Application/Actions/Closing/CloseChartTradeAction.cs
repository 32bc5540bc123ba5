/*
 * Closes the chart item that a trade id refers to. That item can be a pending order, a take-profit
 * or stop-loss leg, a single position or a net position group. It works by trying an ordered list
 * of closing steps until one of them recognises the id. Execute picks the list by user role, and
 * InvokeActions runs each step through InvokeActionSafe, stopping at the first state other than
 * None. It then navigates, or returns success or failure. The attach overrides hand the data
 * context, action source and invocation origin on to the delegated child actions, and one field
 * carries a quantity from the V2 position step to the later trade-ticket navigation.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Charts.Application.Actions.Closing.Interfaces;
using SOLRIRO.Charts.Application.ActionsParams;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;
using SOLRIRO.Charts.Application.Services;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Portfolio.Contracts.Actions;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.Application.Actions.Closing;

/// <summary>
/// Guarded action over the chart view model. It resolves the parameter's trade id against the
/// chart's orders and positions. It returns true when a close was accepted, is processing, or led
/// to navigation, and false otherwise.
/// </summary>
public class CloseChartTradeAction :
    GuardedDataContextResultAction<
        IMarketChartViewModelBase,
        ICloseChartTradeParam, // positionId, orderId

        bool>, // flag to change the UI accordingly
    ICloseChartTradeAction
{
    private readonly ICloseChartOrderAction _closeChartOrderAction;

    private readonly ICloseChartPositionAction _closeChartPositionAction;

    private readonly ICloseChartNetPositionsAction _closeChartNetPositionsAction;

    /// <summary>
    /// Used only by knockout net-position closing, to map a position's knockout level to the group
    /// id carried in the trade id.
    /// </summary>
    private readonly KnockoutUniqueNetPositionIdCalculator _knockoutUniqueNetPositionIdCalculator;

    private readonly IUserRepository _userRepository;

    private readonly ICancelStopLimitOrderV2Action _cancelStopLimitOrderV2Action;

    private readonly INavigateToOrdersAction _navigateOrdersListAction;

    private readonly INavigateToTradeTicketAction _navigateToTradeTicketAction;

    /// <summary>
    /// Legacy chain, tried in this order. The order matters because TryCloseOrder defers ids that
    /// are also stop or limit legs to the later leg steps, and net positions are only reached after
    /// every per-item step returned None.
    /// </summary>
    private readonly Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[] _closingFunctions;
    /// <summary>
    /// Chain for cash-equity users and for crypto users on crypto markets. A Failed result from the
    /// order step ends the chain, so the position step runs only when no order has the id.
    /// </summary>
    private readonly Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[] _closingFunctionsV2;

    /// <summary>
    /// Written by TryClosePositionV2 and read by NavigateToTradeTicket in the same run; between
    /// runs it keeps the last value.
    /// </summary>
    private decimal _quantityToClose;

    public CloseChartTradeAction(ICloseChartOrderAction closeChartOrderAction,
        ICloseChartPositionAction closeChartPositionAction,
        ICloseChartNetPositionsAction closeChartNetPositionsAction,
        KnockoutUniqueNetPositionIdCalculator knockoutUniqueNetPositionIdCalculator,
        IUserRepository userRepository,
        ICancelStopLimitOrderV2Action cancelStopLimitOrderV2Action,
        INavigateToOrdersAction navigateOrdersListAction,
        INavigateToTradeTicketAction navigateToTradeTicketAction)
    {
        _closeChartOrderAction = closeChartOrderAction;
        _closeChartPositionAction = closeChartPositionAction;
        _closeChartNetPositionsAction = closeChartNetPositionsAction;
        _knockoutUniqueNetPositionIdCalculator = knockoutUniqueNetPositionIdCalculator;
        _userRepository = userRepository;
        _cancelStopLimitOrderV2Action = cancelStopLimitOrderV2Action;
        _navigateOrdersListAction = navigateOrdersListAction;
        _navigateToTradeTicketAction = navigateToTradeTicketAction;

        // While net positions are hidden, the last entry returns a null task, which
        // InvokeActionSafe turns into None. An id that nothing else matched then ends as "no step
        // recognised it".
        _closingFunctions = new Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[]
        {
            TryCloseOrder,
            TryCloseStopLimitOrder,
            TryClosePosition,
            TryCloseStopLimitPosition,
            (p) => !DataContext.ChartTransactionsSettings.ShowNetPositions
                ? null
                : CloseNetPosition(p)
        };
        _closingFunctionsV2 = new Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[]
        {
            TryCloseStopLimitOrderV2,
            TryClosePositionV2
        };
    }

    /// <summary>
    /// Passes the chart view model to the child actions. Trade-ticket navigation is left out here
    /// because it receives DataContext.Market right before it runs.
    /// </summary>
    protected override void OnDataContextAttached(IMarketChartViewModelBase dataContext)
    {
        base.OnDataContextAttached(dataContext);

        _closeChartOrderAction.AttachDataContext(dataContext);
        _closeChartPositionAction.AttachDataContext(dataContext);
        _closeChartNetPositionsAction.AttachDataContext(dataContext);
        _cancelStopLimitOrderV2Action.AttachDataContext(dataContext);
        _navigateOrdersListAction.AttachDataContext(dataContext);
    }

    /// <summary>
    /// Every child action, trade-ticket navigation included, gets the same action source.
    /// </summary>
    protected override void OnActionSourceAttached(global::FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums.ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);

        _closeChartOrderAction.AttachActionSource(actionSource);
        _closeChartPositionAction.AttachActionSource(actionSource);
        _closeChartNetPositionsAction.AttachActionSource(actionSource);
        _cancelStopLimitOrderV2Action.AttachActionSource(actionSource);
        _navigateOrdersListAction.AttachActionSource(actionSource);
        _navigateToTradeTicketAction.AttachActionSource(actionSource);
    }

    /// <summary>
    /// Only the two navigation actions receive the invocation origin.
    /// </summary>
    protected override void OnInvocationOriginAttached(global::FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums.InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _navigateOrdersListAction.AttachInvocationOrigin(invocationOrigin);
        _navigateToTradeTicketAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override async Task<bool> Execute(ICloseChartTradeParam parameter, CancellationToken cancellationToken = default(CancellationToken))
    {
        // Without a current user no step is tried and no error snackbar is shown.
        if (!_userRepository.TryGetUser(out IUser user))
        {
            return false;
        }
        Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[] closingFunctionsForUser = GetClosingFunctionsForUser(user);

        // A null result means every step returned None for this trade id.
        bool? result = await InvokeActions(closingFunctionsForUser, parameter);
        if (result == null)
        {
            ShowError();
        }

        // Null becomes false, so an unrecognised id reports failure after the snackbar has been
        // published.
        return result.GetValueOrDefault();
    }

    /// <summary>
    /// Runs the steps one after another and lets the first decisive state win. For example, if a
    /// position's StopOrderId is 42, the first three legacy steps return None and
    /// TryCloseStopLimitPosition returns the close-order result. No step after it runs.
    /// </summary>
    private async Task<bool?> InvokeActions(IEnumerable<Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>> closingFunctions, ICloseChartTradeParam parameter)
    {
        foreach (Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>> closingFunction in closingFunctions)
        {
            // None and unknown states move on to the next step. Navigation states navigate first
            // and then report success. Processing and Closed report success, and Failed stops the
            // chain with false.
            switch (await InvokeActionSafe(closingFunction, parameter))
            {
            case OrderOnChartClosingState.None:
                break;
            case OrderOnChartClosingState.NavigateToOrders:
                await NavigateToOrdersList();
                return true;
            case OrderOnChartClosingState.NavigateToTradeTicket:
                await NavigateToTradeTicket();
                return true;
            case OrderOnChartClosingState.Processing:
            case OrderOnChartClosingState.Closed:
                return true;
            case OrderOnChartClosingState.Failed:
                return false;
            default:
                break;
            }
        }

        return null;
    }

    private Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[] GetClosingFunctionsForUser(IUser user)
    {
        // A crypto user on a market that is not a crypto market falls through to the legacy chain,
        // as does any user who is neither cash-equity nor crypto.
        if (user.Roles.IsCashEquityUser || (user.Roles.IsCryptoUser && DataContext.Market.IsCryptoMarket()))
        {
            return _closingFunctionsV2;
        }
        return _closingFunctions;
    }

    private void ShowError()
    {
        // Five-second snackbar, published only when no step recognised the id.
        SnackbarPayload payload = new SnackbarPayload
        {
            Key = "CloseChartTradeError",
            Message = LocalizationProvider["ChartTradeCloseUnsuccessful"],
            ExpiresIn = TimeSpan.FromSeconds(5.0)
        };
        Messenger.Publish(SnackbarMessage.ShowSnackbar(this, payload), false);
    }

    private Task<OrderOnChartClosingState> TryCloseOrder(ICloseChartTradeParam param)
    {
        // Matches the order's own id, not its leg ids.
        IChartOrder chartOrder = DataContext.ChartData.Orders.FirstOrDefault((IChartOrder x) => x.OrderId == param.TradeId);

        // The step yields None when no order has this id, or when the id is also the limit or stop
        // leg of any position or order. That leaves such ids to TryCloseStopLimitOrder and
        // TryCloseStopLimitPosition.
        if (chartOrder == null ||
            (DataContext.ChartData.Positions.Any((IChartPosition x) => x.LimitOrderId == param.TradeId || x.StopOrderId == param.TradeId) ||
             DataContext.ChartData.Orders.Any((IChartOrder x) => x.LimitOrderId == param.TradeId || x.StopOrderId == param.TradeId)))
        {
            return Task.FromResult(OrderOnChartClosingState.None);
        }

        // Uses the delete-order message and passes the caller's navigate-back flag and source
        // through unchanged.
        CloseChartOrderParam parameter = new CloseChartOrderParam(new OrderId(chartOrder.OrderId), new MarketId((int)chartOrder.MarketId), LocalizationProvider["CancelOrderCommandBuilderDeleteOrderMessage"], param.ShouldNavigateBackOnSuccess, param.Source);
        return _closeChartOrderAction.ExecuteGuarded(parameter);
    }

    private Task<OrderOnChartClosingState> TryClosePosition(ICloseChartTradeParam param)
    {
        // Matches the position by its own order id; leg ids are handled by
        // TryCloseStopLimitPosition.
        IChartPosition chartPosition = DataContext.ChartData.Positions.FirstOrDefault((IChartPosition x) => x.OrderId == param.TradeId);
        if (chartPosition == null)
        {
            return Task.FromResult(OrderOnChartClosingState.None);
        }

        CloseChartPositionParam parameter = new CloseChartPositionParam(ToChartPosition(chartPosition), param.ShouldNavigateBackOnSuccess, param.Source);
        return _closeChartPositionAction.ExecuteGuarded(parameter);
    }

    private ChartPositions ToChartPosition(IChartPosition positionToClose)
    {
        // Wraps the single position with the market. The explicit cast throws if the position is
        // not a ChartPosition, and "as" yields a null market when DataContext.Market is not a
        // Market.
        return new(new List<ChartPosition> { (ChartPosition)positionToClose }, DataContext.Market as Market);
    }

    private Task<OrderOnChartClosingState> TryCloseStopLimitPosition(ICloseChartTradeParam param)
    {
        // Finds the first position whose stop or limit leg has this id. When none is found,
        // GetCloseChartOrderParam returns null and the step yields None.
        IChartPosition chartPosition = DataContext.ChartData.Positions.FirstOrDefault((IChartPosition x) => x.StopOrderId == param.TradeId || x.LimitOrderId == param.TradeId);

        ICloseChartOrderParam closeChartOrderParam = GetCloseChartOrderParam(chartPosition, param.TradeId, param.Source);
        if (closeChartOrderParam != null)
        {
            return _closeChartOrderAction.ExecuteGuarded(closeChartOrderParam);
        }

        return Task.FromResult(OrderOnChartClosingState.None);
    }

    private Task<OrderOnChartClosingState> TryCloseStopLimitOrder(ICloseChartTradeParam param)
    {
        // Same lookup as TryCloseStopLimitPosition, but over orders that carry take-profit or
        // stop-loss legs.
        IChartOrder chartOrder = DataContext.ChartData.Orders.FirstOrDefault((IChartOrder x) => x.LimitOrderId == param.TradeId || x.StopOrderId == param.TradeId);
        if (chartOrder == null)
        {
            return Task.FromResult(OrderOnChartClosingState.None);
        }

        ICloseChartOrderParam closeChartOrderParam = GetCloseChartOrderParam(chartOrder, param.TradeId, param.Source);
        if (closeChartOrderParam == null)
        {
            return Task.FromResult(OrderOnChartClosingState.None);
        }
        return _closeChartOrderAction.ExecuteGuarded(closeChartOrderParam);
    }

    private async Task<OrderOnChartClosingState> TryCloseStopLimitOrderV2(ICloseChartTradeParam param)
    {
        // Only the order's own id is compared here, not its leg ids.
        IChartOrder order = DataContext.ChartData.Orders.FirstOrDefault((IChartOrder x) => x.OrderId == param.TradeId);
        if (order == null)
        {
            return OrderOnChartClosingState.None;
        }

        // The cancel request is built from the found order's own fields; TypeId is cast straight
        // to OrderV2Type.
        CancelStopLimitOrderV2ActionParams actionParam = new CancelStopLimitOrderV2ActionParams(new OrderId(order.OrderId), new MarketId((int)order.MarketId), order.TransactionId.Value, order.Direction, (OrderV2Type)order.TypeId, order.Quantity, order.TriggerPrice);
        IPlaceOrderV2Response placeOrderV2Response = await _cancelStopLimitOrderV2Action.ExecuteGuarded(actionParam);
        // A null response or any status other than OrderAccepted counts as Failed. That ends the
        // chain and makes Execute return false, with no snackbar.
        if (placeOrderV2Response != null && placeOrderV2Response.PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.OrderAccepted)
        {
            return OrderOnChartClosingState.NavigateToOrders;
        }

        return OrderOnChartClosingState.Failed;
    }

    private Task<OrderOnChartClosingState> TryClosePositionV2(ICloseChartTradeParam param)
    {
        // The market is attached before the lookup, so it happens even when no position matches.
        _navigateToTradeTicketAction.AttachDataContext(DataContext.Market);
        IChartPosition chartPosition = DataContext.ChartData.Positions.FirstOrDefault((IChartPosition x) => x.OrderId == param.TradeId);
        if (chartPosition == null)
        {
            return Task.FromResult(OrderOnChartClosingState.None);
        }

        // The step only records the full position quantity and asks for navigation. Nothing is
        // closed here; InvokeActions then calls NavigateToTradeTicket, which reads this value.
        _quantityToClose = chartPosition.Quantity;

        return Task.FromResult(OrderOnChartClosingState.NavigateToTradeTicket);
    }

    /// <summary>
    /// Works for orders and positions alike through the shared base type. The limit leg is checked
    /// before the stop leg, so if both legs had the same id, the take-profit message would win.
    /// </summary>
    private ICloseChartOrderParam GetCloseChartOrderParam(IChartOrderBase transaction, int id, CloseChartOrderSource source)
    {
        if (transaction == null)
        {
            return null;
        }

        // Take-profit legs never navigate back on success, whatever the caller asked for.
        if (transaction.LimitOrderId == id)
        {
            return new CloseChartOrderParam(new OrderId(transaction.LimitOrderId), new MarketId((int)transaction.MarketId), LocalizationProvider["DisableTakeProfitMessage"], shouldNavigateBackOnSuccess: false, source);
        }

        if (transaction.StopOrderId == id)
        {
            return new CloseChartOrderParam(new OrderId(transaction.StopOrderId), new MarketId((int)transaction.MarketId), LocalizationProvider["DisableStopLossMessage"], shouldNavigateBackOnSuccess: false, source);
        }

        return null;
    }

    private Task<OrderOnChartClosingState> CloseNetPosition(ICloseChartTradeParam closeChartTradeParam)
    {
        // Trade id 1 selects the whole-market net position. Any other id is read as a knockout
        // group id; for example, 1 closes every position on the chart as one group.
        switch (closeChartTradeParam.TradeId)
        {
        default:
            return CloseKnockoutGroupNetPosition(closeChartTradeParam.TradeId, closeChartTradeParam.Source);
        case 1:
            return CloseGroupNetPosition(closeChartTradeParam.Source);
        }
    }

    private Task<OrderOnChartClosingState> CloseGroupNetPosition(CloseChartOrderSource source)
    {
        // Takes every position on the chart, with or without a knockout level, and casts each to
        // ChartPosition.
        List<ChartPosition> chartPositions = DataContext.ChartData.Positions.Select(x => (ChartPosition)x).ToList();
        return _closeChartNetPositionsAction.ExecuteGuarded(new CloseChartNetPositionsParam(new List<ChartPositions> { new(chartPositions, DataContext.Market as Market) }, source));
    }

    private Task<OrderOnChartClosingState> CloseKnockoutGroupNetPosition(int knockoutGroupNetPositionId, CloseChartOrderSource source)
    {
        // Positions without a knockout level are skipped. Each remaining level is mapped through
        // the calculator with 5 and compared with the group id. If none match, an empty group is
        // still sent to the net-positions action.
        ChartPositions chartPositions = new ChartPositions(DataContext.ChartData.Positions.Where(chartPosition => chartPosition.KoLevel.HasValue &&
                                                                                                                   _knockoutUniqueNetPositionIdCalculator
                                                                                                                       .GetUniqueNetPositionIdForKnockoutLevel(chartPosition.KoLevel.Value, 5) ==
                                                                                                                   knockoutGroupNetPositionId)
                                                                                            .ToList()
                                                                                            .Select(x => (ChartPosition)x).ToList(), DataContext.Market as Market);

        // Sends exactly one group, like CloseGroupNetPosition does.
        return _closeChartNetPositionsAction.ExecuteGuarded(new CloseChartNetPositionsParam(new ChartPositions[1] { chartPositions }, source));
    }

    private Task NavigateToOrdersList()
    {
        // Reached after TryCloseStopLimitOrderV2 reports an accepted cancel.
        return _navigateOrdersListAction.ExecuteGuarded();
    }

    private Task NavigateToTradeTicket()
    {
        // The market is attached again before navigating. The ticket parameters are the market id,
        // Sell, and the quantity stored by TryClosePositionV2.
        _navigateToTradeTicketAction.AttachDataContext(DataContext.Market);
        return _navigateToTradeTicketAction.ExecuteGuarded(new NavigateToTradeTicketParams(DataContext.Market.Id, Direction.Sell, _quantityToClose));
    }

    private static async Task<OrderOnChartClosingState> InvokeActionSafe(Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>> closingFunction, ICloseChartTradeParam parameter)
    {
        // A null step or a step that returns a null task counts as None. Without this, awaiting a
        // null task would throw.
        return await (closingFunction?.Invoke(parameter) ?? Task.FromResult(OrderOnChartClosingState.None));
    }
}
