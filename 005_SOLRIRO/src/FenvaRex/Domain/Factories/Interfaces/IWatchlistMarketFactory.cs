/*
 * Declares one factory method that turns a market and its display order into a watchlist entry.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IWatchlistMarketFactory
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        IWatchlistMarket Create(IMarket market, int displayOrder);
    }
}
