/*
 * Declares conversions from selectable options to requests: a take-profit option yields a limit
 * request, and a stop-loss or knockout option yields a stop request.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions.Interfaces
{
    public interface IStopLimitTransactionFactory
    {
        ILimitRequest CreateLimitRequest(ITakeProfitSelectableTransactionOption takeProfitTransactionOption);

        IStopRequest CreateStopRequest(IStopLossSelectableTransactionOption stopLossTransactionOption);

        IStopRequest CreateStopRequest(IKnockoutTransactionOption knockoutTransactionOption);
    }
}
