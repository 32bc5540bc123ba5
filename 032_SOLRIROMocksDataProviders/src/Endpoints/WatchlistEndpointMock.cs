using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class WatchlistEndpointMock : EndpointMockBase, IWatchlistEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
