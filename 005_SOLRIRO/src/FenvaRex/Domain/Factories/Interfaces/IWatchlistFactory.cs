/*
 * Declares one factory method that builds an IWatchlist from an id, a name, a display order and a
 * market list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IWatchlistFactory
    {
	    [MethodImpl(MethodImplOptions.NoInlining)] 
	    IWatchlist Create(int id, string name, int displayOrder, IList<IWatchlistMarket> markets);
    }
}
