/*
 * Presentation object describing a failed trade for display, deriving from POBase. It has a title,
 * a message and a TradeErrorType category, with one constructor taking the error type explicitly
 * and one without it.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Trade
{
    public class TradeErrorPO : POBase, ITradeErrorPO
    {
        private readonly string _title;
        private readonly string _message;
        private readonly TradeErrorType _errorType;

        /// <summary>
        /// Overload for callers with no specific error category to supply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradeErrorPO(string title, string message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradeErrorPO(string title, string message, TradeErrorType errorType)
        {
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public TradeErrorType ErrorType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
