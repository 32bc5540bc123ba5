/*
 * Maps GetAllWatchlists and GetWatchlists to the "default_watchlist.json" response file under the
 * parameter key "DefaultWatchlistResponse". Both read calls therefore share one canned file.
 * SaveWatchlist and DeleteWatchlist have no entry and get a null file name from GetFileName.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
    public class WatchlistsDataProvider : MockedDataProvider<string, IWatchlistEndpoint>
    {
        private const string DefaultWatchlistResponse = "default_watchlist.json";

        public WatchlistsDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new()
            {
                [nameof(IWatchlistEndpoint.GetAllWatchlists)] = new() { [nameof(DefaultWatchlistResponse)] = DefaultWatchlistResponse },
                [nameof(IWatchlistEndpoint.GetWatchlists)] = new() { [nameof(DefaultWatchlistResponse)] = DefaultWatchlistResponse },
            };
        }
    }
}
