/*
 * Handles a successful trade on a trade ticket view model. Analytics are recorded only when the
 * data context is exactly a TradeTicketViewModel. Navigation parameters are built from the
 * response's first order detail. If that order was closed, the message data alone is used;
 * otherwise the resulting position is read from the open positions pool. The view model then
 * navigates to the success view, and only after that is its current inner view model notified and
 * reset.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Mobile.Core.Actions.Base;

namespace FenvaRex.Mobile.Core.Actions.Trade;

[ManualIoCRegistration]
public class TradeTicketOnSuccessfulTransactionAction :
    GuardedDataContextAction<ITradeTicketViewModelBase, ITradeOrderResponse>,
    ITradeTicketOnSuccessfulTransactionAction
{
    private readonly IAnalyticsService _analyticsService;
    private readonly IOpenPositionsPool _openPositionsPool;

    public TradeTicketOnSuccessfulTransactionAction(
        IAnalyticsService analyticsService,
        IOpenPositionsPool openPositionsPool)
    {
        _analyticsService = analyticsService;
        _openPositionsPool = openPositionsPool;
    }

    protected override async Task Execute(ITradeOrderResponse parameter, CancellationToken cancellationToken = default)
    {
        // The type test limits trade-placed tracking to that concrete view model; other
        // ITradeTicketViewModelBase implementations navigate without it.
        if (DataContext is TradeTicketViewModel)
        {
            _analyticsService.TrackTradePlaced(parameter.Direction, parameter.Market.MarketUnderlyingTypeName,
                parameter.Market.Name, parameter.TakeProfitSet, parameter.StopLossSet);
        }

        TransactionConfirmationPrepareParams<IPosition> navigationParameter = await CreateNavigationParameters(parameter);
        // These three awaits run in sequence: the inner view model is reset only after navigation
        // has received the parameters built from its current state.
        await DataContext.NavigateSuccessfulTransaction(navigationParameter);
        await DataContext.CurrentInnerViewModel.OnSuccessfulTransaction();
        await DataContext.CurrentInnerViewModel.ResetValues();
    }


    /// <summary>
    /// Creates the navigation parameters.
    /// </summary>
    /// <param name="message">The response message.</param>
    /// <returns>The prepared navigations parameters.</returns>
    private async Task<TransactionConfirmationPrepareParams<IPosition>> CreateNavigationParameters(ITradeOrderResponse message)
    {
        IOrderDetails orderDetails = message.TradeOrderResponse.Orders.First();

        //There is nothing to update so navigate view model with message data only
        if (orderDetails.IsSuccessfullyClosed)
        {
            return CreatePrepareParamsFromMessage(message, DataContext.NettedPositionPrice);
        }

        //Retrieve position from pool to get actual data from here
        IPosition position = await GetPosition(message, orderDetails);

        return CreatePrepareParamsFromMessage(message, DataContext.NettedPositionPrice, position);
    }

    /// <summary>
    /// DMA markets with DMA order details are looked up by client order id. Any other case,
    /// including a DMA market whose details are not DMA details, falls back to the numeric order
    /// id.
    /// </summary>
    private async Task<IPosition> GetPosition(ITradeOrderResponse message, IOrderDetails orderDetails)
    {
        if (message.Market.IsDMA)
        {
            if (orderDetails is IDMAOrderDetails dmaOrderDetails)
            {
                return await _openPositionsPool.GetDMAPosition(dmaOrderDetails.ClientOrderId, true);
            }
        }
        
        return await _openPositionsPool.GetPosition(orderDetails.OrderId);
    }

    /// <summary>
    /// The position defaults to null, which is the form used for closed orders. The netted position
    /// price is taken from the data context and not from the message.
    /// </summary>
    private static TransactionConfirmationPrepareParams<IPosition> CreatePrepareParamsFromMessage(ITradeOrderResponse message, IFormattedDecimal nettedPositionPrice, IPosition? position = null)
        => new(
            message.FromAdvancedTicked,
            message.Market,
            position,
            message.Direction,
            message.TradeOrderResponse,
            message.OriginalTradeQuantity,
            nettedPositionPrice);
}
