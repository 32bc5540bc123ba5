/*
 * Carries a market id into a navigation whose AddMarketToWatchlistsResult is handed back through
 * the OnResult callback.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Services.Navigation;

namespace SOLRIRO.Watchlists.Contracts;

public class AddMarketToWatchlistParameter : IResultParameter<AddMarketToWatchlistsResult>
{
    public AddMarketToWatchlistParameter(MarketId marketId) => MarketId = marketId;
    public MarketId MarketId { get; }
    /// <summary>
    /// Not set by the constructor, so it stays null until the caller assigns it.
    /// </summary>
    public Func<AddMarketToWatchlistsResult, Task> OnResult { get; set; }
}
