/*
 * Implements a watchlist whose markets live in a private list copied from the constructor
 * argument. Callers read that list through a read-only view and change display orders through
 * ReorderMarkets, which finds each requested market by its market id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Watchlists.Domain.Models
{
	public partial class Watchlist : IWatchlist
	{
		private readonly List<IWatchlistMarket> _watchlistMarkets;
		private readonly int id;
		private string name;
		private int displayOrder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Watchlist(int id, string name, int displayOrder, IList<IWatchlistMarket> markets)
		{
			this.id = id;
			this.name = name;
			this.displayOrder = displayOrder;
			// A new list is built so that later adds or removes on the caller's list leave this
			// watchlist alone. The entries themselves are still shared, and a null list throws
			// here.
			this._watchlistMarkets = new List<IWatchlistMarket>(markets);
		}

		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => this.id;
		}

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.name = value;
		}

		public int DisplayOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.displayOrder = value;
		}

		public IReadOnlyList<IWatchlistMarket> Markets
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => this._watchlistMarkets;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReorderMarkets(Dictionary<int, int> marketsIdsAndDisplayOrders)
		{
			// Each key in the map leads to one search of the market list.
			foreach (int marketId in marketsIdsAndDisplayOrders.Keys)
			{
				// The search is linear, so k ids over n markets cost up to k×n comparisons. If a
				// market appears twice, only its first entry is updated.
				var market = this._watchlistMarkets.FirstOrDefault(m => m.Market.Id == marketId);
				if (market == null)
				{
					// An id with no matching market is skipped silently instead of failing the
					// whole reorder.
					continue;
				}

				market.DisplayOrder = marketsIdsAndDisplayOrders[marketId];
			}
		}
	}
}
