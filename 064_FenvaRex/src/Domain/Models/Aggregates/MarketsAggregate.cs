using System;
using System.Collections.Generic;
using System.Linq;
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
            _markets = markets?.Where(m => m != null).ToList() ?? new List<IMarket>();
        }

        public IList<IMarket> GetMarkets() => _markets;

        public IList<IMarket> GetSortedMarkets() =>
            _markets.OrderBy(m => m.Name, StringComparer.CurrentCultureIgnoreCase).ToList();

        public IMarket GetMarketById(MarketId marketId) => _markets.FirstOrDefault(m => m.Id == marketId);
    }
}
