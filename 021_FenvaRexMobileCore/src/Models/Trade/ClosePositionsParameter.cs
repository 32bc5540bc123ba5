/*
 * Packs the inputs for closing positions: the positions aggregate, its market, the market
 * presentation object, the latest quote and an optional quantity to close. Unlike the get-only
 * auto-properties elsewhere, each property here returns an explicit readonly field set once in the
 * constructor.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using SOLRIRO.Markets.Contracts.PresentationObjects;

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
            _positionsAggregate = positionsAggregate;
            // The market is read from the aggregate rather than passed in, so it always matches
            // the positions being closed. A null positionsAggregate throws NullReferenceException
            // at this line.
            _market = positionsAggregate.Market;
            _marketPO = marketPO;
            _quote = quote;
            _quantityToClose = quantityToClose;
        }

        public IPositionsAggregate PositionsAggregate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _positionsAggregate;
        }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _market;
        }

        public IMarketPO MarketPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _marketPO;
        }

        public QuoteChange Quote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _quote;
        }

        /// <summary>
        /// Stored exactly as passed. Null stays null and is not turned into zero, so consumers can
        /// tell an absent amount from 0.
        /// </summary>
        public decimal? QuantityToClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _quantityToClose;
        }
    }
}
