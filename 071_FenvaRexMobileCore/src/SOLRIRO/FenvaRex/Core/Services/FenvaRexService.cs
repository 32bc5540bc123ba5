/*
 * Caches one REST client per endpoint interface type and creates each client through
 * IRestClientFactory on first request.
 */
using System;
using System.Collections.Concurrent;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;

namespace SOLRIRO.FenvaRex.Core.Services
{
    [SingleInstanceIoCRegistration]
    public class FenvaRexService : IFenvaRexService
    {
        private readonly IRestClientFactory _restClientFactory;
        private readonly ConcurrentDictionary<Type, object> _endpoints = new();

        public FenvaRexService(IRestClientFactory restClientFactory)
        {
            _restClientFactory = restClientFactory;
        }

        public T GetEndpoint<T>() where T : class => (T)GetEndpoint(typeof(T));

        /// <summary>
        /// Under concurrent first requests for one type, GetOrAdd may call the factory more than
        /// once. Only one result is stored, and every caller gets that result.
        /// </summary>
        public object GetEndpoint(Type endpointType) => _endpoints.GetOrAdd(endpointType, _restClientFactory.Create);
    }
}
