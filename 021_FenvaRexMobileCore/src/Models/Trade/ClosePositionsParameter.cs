using System.Runtime.CompilerServices;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Models.Trade
{
    public class ClosePositionsParameter
    {
        private readonly IPositionsAggregate _positionsAggregate;
        private readonly IMarket _market;
        private readonly IMarketPO _marketPO;
        private readonly QuoteChange _quote;
        private readonly decimal? _quantityToClose;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClosePositionsParameter(IPositionsAggregate positionsAggregate, IMarketPO marketPO,
            QuoteChange quote,
            decimal? quantityToClose)
        {
        }

        public IPositionsAggregate PositionsAggregate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IMarketPO MarketPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public QuoteChange Quote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public decimal? QuantityToClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
