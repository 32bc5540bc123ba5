using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Margin;
using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class MarginEndpointMock : EndpointMockBase, IMarginEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiClientAccountMarginResponseDTO> IMarginEndpoint.GetClientAccountMargin(string ct)
        {
            return await ((IMarginEndpoint)this).GetClientAccountMargin(ct, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiClientAccountMarginResponseDTO> IMarginEndpoint.GetClientAccountMargin(string ct, CancellationToken cancellationToken)
        {
            return await Task.FromResult(new ApiClientAccountMarginResponseDTO());
        }
    }
}
