/*
 * Turns the transaction properties and options chosen on a trade ticket into trade requests and
 * update-trade requests. Every public path funnels into the private CreateTradeRequest. That
 * method builds the optional stop-loss, take-profit, knockout and replacement stop-loss
 * sub-requests through the stop/limit factory and hands everything to the trade request factory.
 * Update requests are that trade request paired with an order id by the update request factory.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Extensions.TransactionOptionExtensions;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions
{
    public class TradeTransactionFactory : ITradeTransactionFactory
    {
        private readonly IStopLimitTransactionFactory _stopLimitTransactionFactory;
        private readonly ITradeRequestFactory _tradeRequestFactory;
        private readonly IUpdateTradeRequestFactory _updateTradeRequestFactory;

        public TradeTransactionFactory(IStopLimitTransactionFactory stopLimitTransactionFactory,
            ITradeRequestFactory tradeRequestFactory,
            IUpdateTradeRequestFactory updateTradeRequestFactory)
        {
            _stopLimitTransactionFactory = stopLimitTransactionFactory;
            _tradeRequestFactory = tradeRequestFactory;
            _updateTradeRequestFactory = updateTradeRequestFactory;
        }

        /// <summary>
        /// Unpacks market, direction, quantity and hedge flag from the properties. Quote, source
        /// and order reference stay null when their property objects are absent.
        /// </summary>
        public ITradeRequest? CreateTradeRequest(ITransactionProperties tradeRequestProperties,
            bool autoRolloverEnabled,
            MarketPrice marketPrice,
            ITakeProfitSelectableTransactionOption? takeProfitTransactionOption = null,
            IStopLossSelectableTransactionOption? stopLossTransactionOption = null,
            IQuoteProperties? quoteProperties = null,
            ITransactionSourceProperties? transactionSourceProperties = null,
            IKnockoutTransactionOption? knockoutTransactionOption = null,
            decimal adjustPriceValue = 0,
            IStopLossSelectableTransactionOption? removeStopLossTransactionOption = null)
        {
            // With no quantity there is nothing to size the request, so null is returned before
            // any sub-request is built.
            if (!tradeRequestProperties.Quantity.HasValue)
            {
                return null;
            }

            return CreateTradeRequest(
                takeProfitTransactionOption,
                stopLossTransactionOption,
                knockoutTransactionOption,
                tradeRequestProperties.Market,
                tradeRequestProperties.Direction,
                tradeRequestProperties.Quantity.Value,
                tradeRequestProperties.Market.QuantityDecimalPlaces,
                adjustPriceValue,
                marketPrice,
                tradeRequestProperties.IsHedgeSelected,
                autoRolloverEnabled,
                quoteProperties?.Quote,
                transactionSourceProperties?.Source,
                transactionSourceProperties?.OrderReference,
                removeStopLossTransactionOption);
        }

        /// <summary>
        /// Reuses the properties-based path. The named argument lets quote, source, knockout and
        /// adjust price keep their defaults, so the adjust value is zero. The resulting trade
        /// request is then paired with the order id.
        /// </summary>
        public IUpdateTradeRequest? CreateUpdateTradeOrderRequest(ITransactionProperties tradeRequestProperties,
            MarketPrice marketPrice,
            bool autoRolloverEnabled,
            int orderId,
            ITakeProfitSelectableTransactionOption? takeProfitTransactionOption = null,
            IStopLossSelectableTransactionOption? stopLossTransactionOption = null,
            IStopLossSelectableTransactionOption? removeStopLossTransactionOption = null)
        {
            var tradeRequest = CreateTradeRequest(tradeRequestProperties,
                autoRolloverEnabled,
                marketPrice,
                takeProfitTransactionOption,
                stopLossTransactionOption,
                removeStopLossTransactionOption: removeStopLossTransactionOption);

            return _updateTradeRequestFactory.Create(tradeRequest, orderId);
        }

        /// <summary>
        /// Builds from explicit values instead of property objects. Adjust price is fixed at zero
        /// and no source or order reference is sent, but a quote change and a knockout option may
        /// be passed through.
        /// </summary>
        public IUpdateTradeRequest CreateUpdateTradeOrderRequest(int orderId,
            ITakeProfitSelectableTransactionOption takeProfitTransactionOption,
            IStopLossSelectableTransactionOption stopLossTransactionOption,
            IMarket market,
            Direction direction,
            decimal quantity,
            MarketPrice marketPrice,
            bool isHedgeSelected = false,
            bool isAutoRolloverSelected = false,
            FenvaRex.Domain.ChangesNotifications.QuoteChange? quoteChange = null,
            IKnockoutTransactionOption? knockoutTransactionOption = null,
            IStopLossSelectableTransactionOption? removeStopLossTransactionOption = null)
        {
            var tradeRequest = CreateTradeRequest(takeProfitTransactionOption,
                stopLossTransactionOption,
                knockoutTransactionOption,
                market, direction, quantity, market.QuantityDecimalPlaces, 0,
                marketPrice,
                isHedgeSelected,
                isAutoRolloverSelected,
                quoteChange, removeStopLossTransactionOption: removeStopLossTransactionOption);

            return _updateTradeRequestFactory.Create(tradeRequest, orderId);
        }

        private ITradeRequest CreateTradeRequest(ITakeProfitSelectableTransactionOption? takeProfitTransactionOption,
            IStopLossSelectableTransactionOption? stopLossTransactionOption,
            IKnockoutTransactionOption? knockoutTransactionOption,
            IMarket market,
            Direction direction,
            decimal quantity,
            int quantityPrecision,
            // used for ticket 1 and 3 sell order
            decimal adjustPriceValue,
            MarketPrice marketPrice,
            bool isHedgeSelected = false,
            bool isAutoRolloverSelected = false,
            FenvaRex.Domain.ChangesNotifications.QuoteChange? quoteChange = null,
            // these properties were added to handle asb tickets, we have implemented it in the same way as it is on XMP
            string? source = null,
            string? orderReference = null,
            IStopLossSelectableTransactionOption? removeStopLossTransactionOption = null)
        {
            // Each sub-request is optional: an absent option, or one whose Should check returns
            // false, leaves that slot null in the trade request.
            var stopLoss = CreateStopLossRequest(stopLossTransactionOption);

            var takeProfit =
                takeProfitTransactionOption != null && takeProfitTransactionOption.ShouldCreateTakeProfitRequest()
                    ? _stopLimitTransactionFactory.CreateLimitRequest(takeProfitTransactionOption)
                    : null;

            // The knockout is issued as a stop request through the same stop/limit factory that
            // stop losses use.
            var knockout = knockoutTransactionOption.ShouldCreateKnockoutRequest()
                ? _stopLimitTransactionFactory.CreateStopRequest(knockoutTransactionOption)
                : null;

            // The stop loss to remove or change passes the same null and
            // ShouldCreateStopLossRequest check as the main stop loss. It is sent separately as
            // the last argument.
            var changeStopLoss = CreateStopLossRequest(removeStopLossTransactionOption);

            // A selected hedge maps to the PerMarket position method and an unselected one to
            // InOut. The quantity goes through Truncate with the market's quantity decimal places.
            return _tradeRequestFactory.Create(market,
                direction,
                quantity.Truncate(quantityPrecision),
                isHedgeSelected ? PositionMethod.PerMarket : PositionMethod.InOut,
                takeProfit,
                stopLoss,
                knockout,
                isAutoRolloverSelected,
                adjustPriceValue,
                marketPrice,
                quoteChange,
                source,
                orderReference,
                changeStopLoss);
        }

        /// <summary>
        /// Shared by the main and the removal stop loss. It returns null when no option is given or
        /// the option declines, and otherwise a stop request from the stop/limit factory.
        /// </summary>
        private IStopRequest? CreateStopLossRequest(IStopLossSelectableTransactionOption? stopLossSelectableTransactionOption = null)
        {
            if (stopLossSelectableTransactionOption == null ||
                !stopLossSelectableTransactionOption.ShouldCreateStopLossRequest())
            {
                return null;
            }

            return _stopLimitTransactionFactory.CreateStopRequest(stopLossSelectableTransactionOption);
        }
    }
}
