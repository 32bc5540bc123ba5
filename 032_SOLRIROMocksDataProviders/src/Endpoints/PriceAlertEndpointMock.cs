/*
 * Mocks the price alert endpoint with explicit interface methods that each send the mock server
 * the service name "IPriceAlertEndpoint" and their own name. GetAll and Save get "success.json" as
 * the default file from PriceAlertsDataProvider; Get and Delete get null.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class PriceAlertEndpointMock : EndpointMockBase, IPriceAlertEndpoint
    {
        public PriceAlertEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new PriceAlertsDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IPriceAlertEndpoint);
        }

        /// <summary>
        /// The name is passed with nameof so it matches the provider's key exactly; the account id
        /// is not forwarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<PriceAlertResponseDTO> IPriceAlertEndpoint.GetAll(int clientAccountId, CancellationToken cancellationToken)
        {
            return await GetResponseAsync<PriceAlertResponseDTO>(cancellationToken, nameof(IPriceAlertEndpoint.GetAll));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<PriceAlertResponseDTO> IPriceAlertEndpoint.Get(int alertId, CancellationToken cancellationToken)
        {
            return await GetResponseAsync<PriceAlertResponseDTO>(cancellationToken, nameof(IPriceAlertEndpoint.Get));
        }

        /// <summary>
        /// Returns whatever boolean the mock server gives for "Delete"; the client and alert ids do
        /// not affect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> IPriceAlertEndpoint.Delete(int clientAccountId, int alertId, CancellationToken cancellationToken)
        {
            return await GetResponseAsync<bool>(cancellationToken, nameof(IPriceAlertEndpoint.Delete));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<SaveAlertResponseDTO> IPriceAlertEndpoint.Save(SaveAlertRequestDTO saveAlertRequestDTO, CancellationToken cancellationToken)
        {
            return await GetResponseAsync<SaveAlertResponseDTO>(cancellationToken, nameof(IPriceAlertEndpoint.Save));
        }
    }
}
