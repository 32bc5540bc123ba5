using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class PriceAlertEndpointMock : EndpointMockBase, IPriceAlertEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<PriceAlertResponseDTO> IPriceAlertEndpoint.Delete(string ct, string alertId)
        {
            return await ((IPriceAlertEndpoint)this).Delete(ct, alertId, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<PriceAlertResponseDTO> IPriceAlertEndpoint.Delete(string ct, string alertId, CancellationToken cancellationToken)
        {
            return await Task.FromResult(new PriceAlertResponseDTO());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<SaveAlertResponseDTO> IPriceAlertEndpoint.Save(string ct)
        {
            return await ((IPriceAlertEndpoint)this).Save(ct, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<SaveAlertResponseDTO> IPriceAlertEndpoint.Save(string ct, CancellationToken cancellationToken)
        {
            return await Task.FromResult(new SaveAlertResponseDTO());
        }
    }
}
