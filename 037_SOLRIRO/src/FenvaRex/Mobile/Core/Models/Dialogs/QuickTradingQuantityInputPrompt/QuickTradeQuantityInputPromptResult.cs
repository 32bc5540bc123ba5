/*
 * Wraps the optional quantity returned by the quick-trade quantity prompt, treating any value as
 * success and null as no result.
 */
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Dialogs.QuickTradingQuantityInputPrompt
{
    public class QuickTradeQuantityInputPromptResult : IQuickTradeQuantityInputPromptResult
    {
        private readonly decimal? _result;
        /// <inheritdoc />
        public QuickTradeQuantityInputPromptResult(decimal? result)
        {
            _result = result;
        }

        /// <inheritdoc />
        public decimal? Result => _result;

        /// <inheritdoc />
        public bool IsSuccessful => _result.HasValue;
    }
}
