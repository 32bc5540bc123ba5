/*
 * Declares how trade requests are put together: one method builds a new trade request, and two
 * overloads build an update request for an existing order identified by orderId.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Factories.Transactions.Interfaces
{
    public interface ITradeTransactionFactory
    {
        /// <summary>
        /// The take-profit, stop-loss, quote, source, knockout and stop-loss removal arguments
        /// default to null, and adjustPriceValue defaults to 0m.
        /// </summary>
        ITradeRequest CreateTradeRequest(ITransactionProperties tradeRequestProperties, bool autoRolloverEnabled,
            MarketPrice marketPrice, ITakeProfitSelectableTransactionOption takeProfitTransactionOption = null, IStopLossSelectableTransactionOption stopLossTransactionOption = null,
            IQuoteProperties quoteProperties = null, ITransactionSourceProperties transactionSourceProperties = null, IKnockoutTransactionOption knockoutTransactionOption = null,
            decimal adjustPriceValue = 0m, IStopLossSelectableTransactionOption removeStopLossTransactionOption = null);

        /// <summary>
        /// Builds the update from a transaction properties object, with auto-rollover and the order
        /// id passed separately.
        /// </summary>
        IUpdateTradeRequest CreateUpdateTradeOrderRequest(ITransactionProperties tradeRequestProperties, MarketPrice marketPrice, bool autoRolloverEnabled,
            int orderId, ITakeProfitSelectableTransactionOption takeProfitTransactionOption = null, IStopLossSelectableTransactionOption stopLossTransactionOption = null,
            IStopLossSelectableTransactionOption removeStopLossTransactionOption = null);

        /// <summary>
        /// Builds the update from separate values rather than a properties object. Market,
        /// direction, quantity and price are required; the hedge and auto-rollover flags default to
        /// false, and the quote change and knockout option default to null.
        /// </summary>
        IUpdateTradeRequest CreateUpdateTradeOrderRequest(int orderId, ITakeProfitSelectableTransactionOption takeProfitTransactionOption, IStopLossSelectableTransactionOption stopLossTransactionOption,
            IMarket market, Direction direction, decimal quantity, MarketPrice marketPrice, bool isHedgeSelected = false, bool isAutoRolloverSelected = false, QuoteChange quoteChange = null,
            IKnockoutTransactionOption knockoutTransactionOption = null, IStopLossSelectableTransactionOption removeStopLossTransactionOption = null);
    }
}
