/*
 * Read-only view of a trade failure: title, message and categorized error type.
 */
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces
{
    public interface ITradeErrorPO
    {
        string Title { get; }

        string Message { get; }

        TradeErrorType ErrorType { get; }
    }
}
