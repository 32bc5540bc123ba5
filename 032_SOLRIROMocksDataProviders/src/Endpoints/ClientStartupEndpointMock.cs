/*
 * Mocks the client startup endpoint. Both Initialize overloads end in one GetResponseAsync call
 * named "Initialize", which ClientStartupDataProvider maps to the default file "initialize.json".
 * The request DTO never changes which file is chosen.
 */
using SOLRIRO.Mocks.DataProviders.DataProviders;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class ClientStartupEndpointMock : EndpointMockBase, IClientStartupEndpoint
    {
        public ClientStartupEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new ClientStartupDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IClientStartupEndpoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<InitialCallResponseDTO> Initialize(InitialCallRequestDto requestDTO)
        {
            // Casting to the interface reaches the explicit token overload; default supplies an
            // empty CancellationToken.
            return await ((IClientStartupEndpoint)this).Initialize(requestDTO, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<InitialCallResponseDTO> IClientStartupEndpoint.Initialize(InitialCallRequestDto requestDTO, CancellationToken cancellationToken)
        {
            // The name is passed explicitly so that it equals the provider key "Initialize" and
            // does not depend on how this explicit member reports its own name.
            return await GetResponseAsync<InitialCallResponseDTO>(cancellationToken, nameof(IClientStartupEndpoint.Initialize));
        }
    }
}
