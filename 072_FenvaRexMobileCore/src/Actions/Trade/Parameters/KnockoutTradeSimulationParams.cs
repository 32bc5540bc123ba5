/*
 * Holds the inputs for simulating a knockout trade: market, market price, knockout level, quantity
 * and direction. All values are fixed at construction and exposed read-only. Knockout level and
 * quantity are nullable and are stored exactly as given.
 */
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Actions.Trade.Parameters
{
    public class KnockoutTradeSimulationParams : IKnockoutTradeSimulationParams
    {
        public KnockoutTradeSimulationParams(
            IMarket market,
            MarketPrice marketPrice,
            decimal? knockoutLevel,
            decimal? quantity,
            Direction direction)
        {
            Market = market;
            MarketPrice = marketPrice;
            KnockoutLevel = knockoutLevel;
            Quantity = quantity;
            Direction = direction;
        }

        public IMarket Market { get; }
        public MarketPrice MarketPrice { get; }
        public decimal? KnockoutLevel { get; }
        public decimal? Quantity { get; }
        public Direction Direction { get; }
    }
}
