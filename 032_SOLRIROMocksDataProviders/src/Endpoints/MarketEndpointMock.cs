using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Market;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class MarketEndpointMock : EndpointMockBase, IMarketEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
