/*
 * Mocks the margin endpoint. Both GetClientAccountMargin overloads end in one mock server request
 * named "GetClientAccountMargin". MarginDataProvider maps nothing, so no default file name is
 * supplied.
 */
using SOLRIRO.Mocks.DataProviders.DataProviders;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Margin;
using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class MarginEndpointMock : EndpointMockBase, IMarginEndpoint
    {
        public MarginEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new MarginDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IMarginEndpoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<ApiClientAccountMarginResponseDTO> GetClientAccountMargin(int clientAccountId)
        {
            // Forwards with a default token, so callers of the overload without a token get the
            // same response.
            return await ((IMarginEndpoint)this).GetClientAccountMargin(clientAccountId, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiClientAccountMarginResponseDTO> IMarginEndpoint.GetClientAccountMargin(int clientAccountId, CancellationToken cancellationToken)
        {
            // The default file is always null here because GetFileName finds no entry in
            // MarginDataProvider's empty map. The account id is not sent.
            return await GetResponseAsync<ApiClientAccountMarginResponseDTO>(cancellationToken, nameof(IMarginEndpoint.GetClientAccountMargin));
        }
    }
}
