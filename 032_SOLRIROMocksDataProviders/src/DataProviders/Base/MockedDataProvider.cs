/*
 * Base for per-service response maps: each subclass supplies a table from endpoint name to a table
 * from parameter to response file name. GetFileName picks a default file for an endpoint. When
 * mocks are enabled, SetResponseAsync tells the mock server which file an endpoint of the
 * TApiService interface should return.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.Mocks.DataProviders.Factories;

namespace SOLRIRO.Mocks.DataProviders.DataProviders.Base
{
    public abstract class MockedDataProvider<TParam, TApiService>
    {
        /// <summary>
        /// The field is static in a generic class, so each closed type, such as
        /// MockedDataProvider&lt;string, IMarketEndpoint&gt;, gets its own endpoint, built once by
        /// the static constructor before first use.
        /// </summary>
        private static readonly IMockServerEndpoint _mockServerEndpoint;

        private readonly bool _shouldUseMocks;

        protected abstract Dictionary<string, Dictionary<TParam, string>> ResponseFileMapper { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        static MockedDataProvider()
        {
            _mockServerEndpoint = new MockServerEndpointFactory().Create(new RestApiSettings());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MockedDataProvider(bool shouldUseMocks)
        {
            _shouldUseMocks = shouldUseMocks;
        }

        /// <summary>
        /// Returns null when the endpoint is unmapped or its inner table is empty, as with
        /// MarginDataProvider.
        /// </summary>
        public string GetFileName(string endpointName) =>
            ResponseFileMapper.TryGetValue(endpointName, out var files) ? files.Values.FirstOrDefault() : null;

        public async Task SetResponseAsync(string endpointName, TParam param, CancellationToken ct = default)
        {
            if (!_shouldUseMocks)
            {
                return;
            }

            await _mockServerEndpoint.SetEndpointResponse(new SetEndpointResponseRequest
            {
                ApiServiceName = typeof(TApiService).Name,
                EndpointName = endpointName,
                FileName = ResponseFileMapper[endpointName][param]
            }, ct);
        }
    }
}
