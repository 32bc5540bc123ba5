/*
 * Read-only description of a trade error for display: a title, a message, and its TradeErrorType
 * category.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces
{
    public interface ITradeErrorPO
    {
        string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string Message { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        TradeErrorType ErrorType { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
