/*
 * Declares reading a market collection as stored, sorted, or by id.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models.Interfaces.Aggregates
{
    public interface IMarketsAggregate
    {
        IList<IMarket> GetMarkets();

        IList<IMarket> GetSortedMarkets();

        IMarket GetMarketById(MarketId marketId);
    }
}
