/*
 * Builds the two things a mock server caller needs. One is a Refit client for IMockServerEndpoint
 * that points at the MockServer API root and logs each HTTP call. The other is the request body
 * that tells the server which Lightstreamer adapter should send which payload.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Refit;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.Mocks.DataProviders.LsDataProviders;

namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class MockServerEndpointFactory
    {
        private static readonly Guid _sessionId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MockServerEndpointFactory()
        {
        }

        /// <summary>
        /// Each call creates a new HttpClient whose pipeline runs HttpLoggingHandler first and then
        /// HttpClientHandler. LsMockedDataProvider calls this once per closed generic type and
        /// keeps the result.
        /// </summary>
        public IMockServerEndpoint Create(IRestApiSettings settings) =>
            RestService.For<IMockServerEndpoint>(new HttpClient(new HttpLoggingHandler { InnerHandler = new HttpClientHandler() })
            {
                BaseAddress = settings.GetBaseAddress(ApiRoot.MockServer)
            });

        /// <summary>
        /// The payload is sent as a JSON string, not as an object. Dates are written in Json.NET's
        /// Microsoft format, such as "\/Date(1500000000000)\/", rather than ISO 8601.
        /// </summary>
        public SetLightstreamerResponseRequest CreateLightstreamerResponseRequest(LightstreamerAdapter adapter, object response) =>
            new()
            {
                Adapter = adapter,
                Response = JsonConvert.SerializeObject(response, new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat })
            };
    }
}
