/*
 * Describes the inputs for simulating a knockout trade: the market presentation object, an
 * optional knockout level, an optional quantity and a direction. Level and quantity are nullable
 * decimals, so callers may pass null for either one.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Actions.Trade.Parameters
{
    public class KnockoutTradeSimulationParams : IKnockoutTradeSimulationParams
    {
        private readonly IMarketPO _marketPO;
        private readonly decimal? _knockoutLevel;
        private readonly decimal? _quantity;
        private readonly Direction _direction;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KnockoutTradeSimulationParams(IMarketPO marketPO, decimal? knockoutLevel, decimal? quantity,
            Direction direction)
        {
        }

        public IMarketPO MarketPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The only value here with no counterpart property in TradeSimulationParams.
        /// </summary>
        public decimal? KnockoutLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public decimal? Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Direction Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
