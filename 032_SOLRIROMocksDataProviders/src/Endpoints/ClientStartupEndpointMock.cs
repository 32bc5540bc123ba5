using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class ClientStartupEndpointMock : EndpointMockBase, IClientStartupEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<InitialCallResponseDTO> IClientStartupEndpoint.Initialize(string ct)
        {
            return await ((IClientStartupEndpoint)this).Initialize(ct, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<InitialCallResponseDTO> IClientStartupEndpoint.Initialize(string ct, CancellationToken cancellationToken)
        {
            return await Task.FromResult(new InitialCallResponseDTO());
        }
    }
}
