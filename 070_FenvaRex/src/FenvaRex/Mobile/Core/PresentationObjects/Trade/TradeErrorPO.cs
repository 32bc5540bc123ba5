/*
 * Immutable presentation object for a trade error: a title, a message and an error type.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Trade;

public class TradeErrorPO : POBase, ITradeErrorPO
{
    public TradeErrorPO(string title, string message)
        : this(title, message, TradeErrorType.None)
    {
    }

    /// <summary>
    /// Builds a fresh instance on every access, with empty title and message and error type None.
    /// </summary>
    public static TradeErrorPO Empty => new(string.Empty, string.Empty);

    public TradeErrorPO(string title, string message, TradeErrorType errorType)
    {
        Title = title;
        Message = message;
        ErrorType = errorType;
    }

    public string Title { get; }

    public string Message { get; }

    public TradeErrorType ErrorType { get; }
}
