/*
 * Immutable record of a request to close positions on a market, with a factory that rejects
 * incomplete input.
 */
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models
{
    public record ClosePositionRequest(MarketId MarketId, Direction Direction, int[] PositionIds, decimal Quantity, decimal Bid, decimal Offer,
        int TradingAccountId, int AuditId, int? PriceTolerance)
    {
        /// <summary>
        /// Returns null when position ids are null or empty, or when quantity is zero or negative;
        /// e.g. quantity 0 gives null.
        /// </summary>
        public static ClosePositionRequest? WithoutQuote(MarketId marketId, Direction direction, int[] positionIds, decimal quantity, decimal bid,
            decimal offer, int tradingAccountId, int auditId, int? priceTolerance) =>
            positionIds == null || !positionIds.Any() || quantity <= 0m
                ? null
                : new ClosePositionRequest(marketId, direction, positionIds, quantity, bid, offer, tradingAccountId, auditId, priceTolerance);
    }
}
