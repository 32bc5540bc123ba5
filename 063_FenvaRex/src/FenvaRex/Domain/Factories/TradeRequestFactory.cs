/*
 * Builds a trade request for a new trade from its market, direction, size, attached limit, stop
 * and knockout requests, rollover choice, price adjustment, quote data and source tags. Values are
 * passed to the TradeRequest constructor unchanged.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories
{
    public class TradeRequestFactory : ITradeRequestFactory
    {
        /// <summary>
        /// Several parameters share a type (three IStopRequest and two string), so argument order
        /// must match the TradeRequest constructor exactly.
        /// </summary>
        public ITradeRequest Create(
            IMarket market,
            Direction direction,
            decimal quantity,
            PositionMethod positionMethod,
            ILimitRequest limitRequest,
            IStopRequest stopRequest,
            IStopRequest knockoutRequest,
            bool isAutoRolloverSelected,
            decimal adjustPriceValue,
            MarketPrice marketPrice,
            QuoteChange quoteChange,
            string source,
            string orderReference,
            IStopRequest changeStopRequest)
        {
            return new TradeRequest(market, direction, quantity, positionMethod, limitRequest, stopRequest, knockoutRequest,
                isAutoRolloverSelected, adjustPriceValue, marketPrice, quoteChange, source, orderReference, changeStopRequest);
        }
    }
}
