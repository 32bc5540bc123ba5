/*
 * Navigation payload for opening the V2 trade ticket, built either from a loaded IMarket or from
 * just a MarketId. MarketId is set by both constructors. Market and TradeTicketSource are set only
 * by the IMarket-based constructor.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Trade;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class NavigateToTradeTicketParams : INavigateToTradeTicketParams
    {
        private readonly IMarket _market;
        private readonly Direction _direction;
        private readonly TradeTicketV2Source _tradeTicketSource;
        private readonly decimal _quantity;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NavigateToTradeTicketParams(IMarket market, Direction direction,
            TradeTicketV2Source tradeTicketSource = TradeTicketV2Source.Default, decimal quantity = 0)
        {
            Market = market;
            // Reading market.Id means a null market throws NullReferenceException here.
            MarketId = market.Id;
            Direction = direction;
            TradeTicketSource = tradeTicketSource;
            Quantity = quantity;
        }

        /// <summary>
        /// Lighter form for callers holding only an id. Market stays null, and TradeTicketSource
        /// stays at default(TradeTicketV2Source).
        /// </summary>
        public NavigateToTradeTicketParams(MarketId marketId, Direction direction, decimal? quantity)
        {
            MarketId = marketId;
            Direction = direction;
            // A null quantity becomes 0, matching the first constructor's default. For example,
            // passing null or 0 both give Quantity 0.
            Quantity = quantity ?? 0;
        }

        public MarketId MarketId { get; }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Direction Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public TradeTicketV2Source TradeTicketSource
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
