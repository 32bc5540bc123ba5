/*
 * Creates Refit clients for endpoint interfaces, sharing one handler chain and one serializer
 * configuration among them. Each call builds a new HttpClient whose base address comes from the
 * settings for the endpoint's API root. If the interface has a TimeoutAttribute, the client's
 * timeout comes from it. Request modifiers are added to the single shared handler that every
 * created client sends through.
 */
using System;
using System.Net.Http;
using System.Reflection;
using Newtonsoft.Json;
using Refit;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.FenvaRex.Core.RequestModifiers;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Endpoints.CmcRegistration;
using SOLRIRO.FenvaRex.Endpoints.ESMA;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.Onboarding;
using TimeoutAttribute = SOLRIRO.FenvaRex.Common.Attributes.TimeoutAttribute;

namespace SOLRIRO.FenvaRex.Core.Factories
{
    [SingleInstanceIoCRegistration]
    public class RestClientFactory : IRestClientFactory
    {
        private readonly IRestApiSettings _settings;
        /// <summary>
        /// One SocketsHttpHandler sits under the modifiers handler and is shared by every client
        /// this factory creates.
        /// </summary>
        private readonly RequestModifiersHandler _handler = new(new SocketsHttpHandler());
        private readonly RefitSettings _refitSettings = new(new NewtonsoftJsonContentSerializer(new JsonSerializerSettings()));

        public RestClientFactory(IRestApiSettings settings)
        {
            _settings = settings;
        }

        public object Create(Type endpointType)
        {
            // disposeHandler is false, so disposing one client leaves the shared handler usable by
            // the others.
            var client = new HttpClient(_handler, disposeHandler: false) { BaseAddress = _settings.GetBaseAddress(GetApiRoot(endpointType)) };
            var timeout = endpointType.GetCustomAttribute<TimeoutAttribute>();
            // Only the interface is checked here, not its methods. Without the attribute, the
            // client keeps HttpClient's default timeout of 100 seconds.
            if (timeout != null)
            {
                client.Timeout = timeout.Timeout;
            }

            return RestService.For(endpointType, client, _refitSettings);
        }

        public void AddRequestModifier(IHttpRequestModifier modifier) => _handler.Add(modifier);

        /// <summary>
        /// Any type not listed, including types that are not endpoints, maps to the trading API
        /// root.
        /// </summary>
        public static ApiRoot GetApiRoot(Type endpointType) => endpointType switch
        {
            _ when endpointType == typeof(IOnboardingEndpoint) => ApiRoot.Onboarding,
            _ when endpointType == typeof(ICmcRegistrationEndpoint) => ApiRoot.RecipientRegistration,
            _ when endpointType == typeof(IEsmaEndpoint) => ApiRoot.StaticFiles,
            _ when endpointType == typeof(IMockServerEndpoint) => ApiRoot.MockServer,
            _ => ApiRoot.TradingApi,
        };
    }
}
