/*
 * Base for providers that push a Lightstreamer response to the mock server. A subclass names its
 * adapter, and SetResponseAsync serializes the response under that adapter. It then posts the
 * result through a shared endpoint client, unless the instance was built with mocks turned off.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.Mocks.DataProviders.Factories;

namespace SOLRIRO.Mocks.DataProviders.LsDataProviders
{
    public abstract class LsMockedDataProvider<TResponse>
    {
        /// <summary>
        /// Created once by the static constructor. Each closed generic type, such as the
        /// PriceAlertDTO one, gets its own client built from default RestApiSettings.
        /// </summary>
        private static readonly IMockServerEndpoint _mockServerEndpoint;
        private readonly bool _shouldUseMocks;

        protected abstract LightstreamerAdapter Adapter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                                                          get; }

        static LsMockedDataProvider()
        {
            _mockServerEndpoint = new MockServerEndpointFactory().Create(new RestApiSettings());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected LsMockedDataProvider(bool shouldUseMocks)
        {
            _shouldUseMocks = shouldUseMocks;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task SetResponseAsync(TResponse response, CancellationToken ct)
        {
            MockServerEndpointFactory mockServerEndpointFactory = new MockServerEndpointFactory();

            var mockData =
                mockServerEndpointFactory.CreateLightstreamerResponseRequest(Adapter, response);

            // The request is built and serialized before this check, so a serialization error
            // still surfaces when mocks are off. Only the network call is skipped, and the task
            // then completes at once.
            if (!_shouldUseMocks)
            {
                return;
            }

            await _mockServerEndpoint.SetLightstreamerResponse(mockData, ct);
        }
    }
}
