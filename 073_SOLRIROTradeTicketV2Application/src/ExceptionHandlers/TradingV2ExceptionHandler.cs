/*
 * Logs exceptions raised by the place-trade and place-stop-limit-order actions, then completes
 * without rethrowing.
 */
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using NLog;
using Refit;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ExceptionHandlers;

[ExceptionHandlerFor(typeof(IPlaceTradeV2Action), typeof(IPlaceStopLimitOrderV2Action))]
public class TradingV2ExceptionHandler : ExceptionHandler<Exception>
{
    private static Logger AnotarLogger = LogManager.GetLogger("SOLRIRO.TradeTicketV2.Application.ExceptionHandlers.TradingV2ExceptionHandler");

    public override Task Handle(IExceptionHandlingAction<Exception> exceptionHandlingAction)
    {
        var exception = exceptionHandlingAction.Exception;
        var errorMessage = exception.Message;

        // For Refit API errors the response content is appended, so a message such as "Bad
        // Request" becomes "Bad Request - " followed by the body.
        if (exception is ApiException apiException)
        {
            errorMessage = $"{errorMessage} - {apiException.Content}";
        }

        AnotarLogger.ErrorException($"Method: 'Task Handle(IExceptionHandlingAction<Exception>)'. Line: ~21. {errorMessage}", exception);
        // Returns an already completed task, so handling never waits on anything.
        return Task.CompletedTask;
    }
}
