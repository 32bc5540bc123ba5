/*
 * Wraps a real RestClientFactory and swaps in mock endpoints. For seven endpoint interfaces,
 * Create returns a mock that reads its responses from the mock server; for any other type it
 * defers to the wrapped factory. The wrapped factory creates the mock server client once per
 * constructor call, and that client is handed to every mock this factory creates.
 */
using System;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Core.Factories;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup;
using SOLRIRO.FenvaRex.Endpoints.Margin;
using SOLRIRO.FenvaRex.Endpoints.Market;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class RestClientFactoryMock : IRestClientFactory
    {
        /// <summary>
        /// The field is static, so every instance of this class shares one value. Constructing
        /// another factory replaces it, and later Create calls on any instance pass the newest
        /// client to their mocks.
        /// </summary>
        private static IMockServerEndpoint _mockServerEndpoint;
        private readonly RestClientFactory _restClientFactory;

        public RestClientFactoryMock(RestClientFactory restClientFactory)
        {
            _restClientFactory = restClientFactory;
            _mockServerEndpoint = (IMockServerEndpoint)restClientFactory.Create(typeof(IMockServerEndpoint));
        }

        /// <summary>
        /// Gets Mock server API endpoint
        /// </summary>
        /// <returns>Mock API service instance</returns>
        private static IMockServerEndpoint MockServerEndpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _mockServerEndpoint;
        }

        /// <summary>
        /// Each call builds a new mock instance, so two requests for the same interface return
        /// distinct objects. Types are compared for exact equality, so a derived interface type
        /// falls through to the real factory.
        /// </summary>
        public object Create(Type endpointType) => endpointType switch
        {
            _ when endpointType == typeof(IClientStartupEndpoint) => new ClientStartupEndpointMock(MockServerEndpoint),
            _ when endpointType == typeof(IAccountInformationEndpoint) => new AccountInformationEndpointMock(MockServerEndpoint),
            _ when endpointType == typeof(IClientPreferencesEndpoint) => new ClientPreferencesEndpointMock(MockServerEndpoint),
            _ when endpointType == typeof(IMarginEndpoint) => new MarginEndpointMock(MockServerEndpoint),
            _ when endpointType == typeof(IMarketEndpoint) => new MarketEndpointMock(MockServerEndpoint),
            _ when endpointType == typeof(IPriceAlertEndpoint) => new PriceAlertEndpointMock(MockServerEndpoint),
            _ when endpointType == typeof(IWatchlistEndpoint) => new WatchlistEndpointMock(MockServerEndpoint),
            _ => _restClientFactory.Create(endpointType),
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Authenticate()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRequestModifier(IHttpRequestModifier modifier)
        {
            _restClientFactory.AddRequestModifier(modifier);
        }
    }
}
