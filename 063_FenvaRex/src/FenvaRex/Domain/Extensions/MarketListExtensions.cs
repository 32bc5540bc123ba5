/*
 * Sorts markets into a new list by Weighting, highest first; ties keep input order because the
 * ordering is stable.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketListExtensions
    {
        public static IList<IMarket> SortMarkets(this IEnumerable<IMarket> markets) =>
            markets.OrderByDescending(m => m.Weighting).ToList();
    }
}
