/*
 * Inputs for simulating a knockout trade: the market and its price, an optional knockout level and
 * quantity, and a direction.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces
{
    public interface IKnockoutTradeSimulationParams
    {
        IMarket Market { get; }
        MarketPrice MarketPrice { get; }
        decimal? KnockoutLevel { get; }
        decimal? Quantity { get; }
        Direction Direction { get; }
    }
}
