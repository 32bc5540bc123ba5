/*
 * Navigation payload for opening the trade screen from a market. It carries the market
 * presentation object, a direction and a quantity.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class MarketNavigateToTradeParams : IMarketNavigateToTradeParams
    {
        private readonly IMarketPO _marketPO;
        private readonly Direction _direction;
        private readonly decimal _quantity;

        /// <summary>
        /// quantity defaults to 0, so callers that don't prefill an amount can leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MarketNavigateToTradeParams(IMarketPO marketPO, Direction direction, decimal quantity = 0)
        {
        }

        public IMarketPO MarketPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Direction Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public decimal Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
