/*
 * Holds a list of markets and answers lookups over it: the list as stored, a sorted copy, or a
 * search by id.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models.Aggregates
{
    public class MarketsAggregate : IMarketsAggregate
    {
        private readonly IList<IMarket> _markets;

        public MarketsAggregate(IList<IMarket> markets)
        {
            // A null list becomes empty, so every query works without null checks; a non-null list
            // is kept by reference, so outside edits show through.
            _markets = markets ?? new List<IMarket>();
        }

        public IList<IMarket> GetMarkets()
        {
            return _markets;
        }

        // Highest weighting first, as the market tags are shown; equal weightings keep the API's order.
        public IList<IMarket> GetSortedMarkets()
        {
            return _markets.SortMarkets();
        }

        public IMarket GetMarketById(MarketId marketId)
        {
            // Returns the first market whose MarketId equals the argument, or null when none does.
            return _markets.FirstOrDefault(m => m.Id == marketId);
        }
    }
}
