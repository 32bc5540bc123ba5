/*
 * Shared base for endpoint mocks. It holds the mock server endpoint and an optional function from
 * endpoint name to default response file, and turns each call into a GetEndpointResponseAsync
 * request.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.Mocks.DataProviders.Extensions;

namespace SOLRIRO.Mocks.DataProviders.Endpoints.Base
{
    public abstract class EndpointMockBase
    {
        private readonly IMockServerEndpoint _mockServerEndpoint;
        private readonly Func<string, string> _defaultFileName;

        protected abstract string ApiServiceName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EndpointMockBase(IMockServerEndpoint mockServerEndpoint, Func<string, string> defaultFileName = null)
        {
            _mockServerEndpoint = mockServerEndpoint;
            _defaultFileName = defaultFileName;
        }

        /// <summary>
        /// When endpointName is omitted, it is the calling member's name, for example "TagLookup".
        /// Without a file-name function, the default file passed on is null.
        /// </summary>
        protected Task<T> GetResponseAsync<T>(CancellationToken ct, [CallerMemberName] string endpointName = null) =>
            _mockServerEndpoint.GetEndpointResponseAsync<T>(ApiServiceName, endpointName, _defaultFileName?.Invoke(endpointName), ct);
    }
}
