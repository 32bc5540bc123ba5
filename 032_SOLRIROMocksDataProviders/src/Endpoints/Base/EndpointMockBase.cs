using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Mocks;

namespace SOLRIRO.Mocks.DataProviders.Endpoints.Base
{
    public abstract class EndpointMockBase
    {
        private readonly IMockServerEndpoint _mockServerEndpoint;

        protected abstract string ApiServiceName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EndpointMockBase(IMockServerEndpoint mockServerEndpoint)
        {
            _mockServerEndpoint = mockServerEndpoint;
        }
    }
}
