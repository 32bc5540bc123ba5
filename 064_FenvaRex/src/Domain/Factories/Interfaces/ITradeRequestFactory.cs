/*
 * Declares one factory method that builds an ITradeRequest. It takes a market, direction, quantity
 * and position method, plus limit, stop, knockout and change-stop sub-requests, a rollover choice,
 * a price adjustment, the current price and quote, and source and order-reference strings.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface ITradeRequestFactory
    {
        ITradeRequest Create(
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
            IStopRequest changeStopRequest);
    }
}
