/*
 * Places a market trade by building a request from the action parameters and sending it through
 * the trade data service. Subclasses call PlaceTradeAsync from their own Execute and supply the
 * request factory and data service through the protected constructor. When a non-zero timeout is
 * given, the trade is raced against a timer and whichever finishes first decides the response.
 */
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.TradeAndOrder;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Base;

[HandledBy(typeof(TransactionTradingAccountExceptionHandler))]
public abstract class PlaceTradeV2ActionBase : GuardedResultAction<IPlaceTradeV2ActionParams, IPlaceOrderV2Response>
{
    private readonly ITradeRequestV2Factory _tradeRequestV2Factory;
    private readonly ITradeDataService _tradeDataService;

    protected PlaceTradeV2ActionBase(ITradeRequestV2Factory tradeRequestV2Factory, ITradeDataService tradeDataService)
    {
        _tradeRequestV2Factory = tradeRequestV2Factory;
        _tradeDataService = tradeDataService;
    }

    /// <summary>
    /// The session type defaults to V2 and goes straight to the data service. The trade call starts
    /// before the timeout check, so it is already running when the timer begins.
    /// </summary>
    protected async Task<IPlaceOrderV2Response> PlaceTradeAsync(IPlaceTradeV2ActionParams parameter, OrderV2SessionType orderV2SessionType = OrderV2SessionType.V2)
    {
        Task<IPlaceOrderV2Response> placeTradeTask = null;
        ITradeRequestV2 request = CreateRequest(parameter);

        var operation = _tradeDataService.PlaceTradeV2(request, orderV2SessionType);

        // A null or zero timeout skips the race. With a 10-second timeout and a trade taking 15
        // seconds, WhenAny completes with the timer task and the caller gets its response, while
        // the trade task is neither awaited nor cancelled here.
        if (parameter.OperationTimeout.HasValue && parameter.OperationTimeout.Value != TimeSpan.Zero)
        {
            Task<IPlaceOrderV2Response> operationTimeout = Task.Run(async () => await OperationTimeoutAction(parameter.OperationTimeout.Value));
            placeTradeTask = await Task.WhenAny(operation, operationTimeout);
        }
        else
        {
            placeTradeTask = operation;
        }

        // Awaiting the winning task rethrows its exception if it faulted.
        return await placeTradeTask;
    }

    private ITradeRequestV2 CreateRequest(IPlaceTradeV2ActionParams parameter)
    {
        return _tradeRequestV2Factory.Create(parameter.Direction, parameter.Quantity, parameter.Market,
            parameter.TransactionId);
    }

    /// <summary>
    /// Returns a response built with null, null and true, after the delay when the timeout is
    /// non-zero.
    /// </summary>
    private static async Task<IPlaceOrderV2Response> OperationTimeoutAction(TimeSpan operationTimeout)
    {
        if (operationTimeout != TimeSpan.Zero)
        {
            await Task.Delay(operationTimeout);
        }

        return new PlaceOrderV2Response(null, null, true);
    }
}
