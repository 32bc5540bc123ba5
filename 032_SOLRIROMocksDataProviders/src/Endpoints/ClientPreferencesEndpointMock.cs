using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class ClientPreferencesEndpointMock : EndpointMockBase, IClientPreferencesEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
