using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Mocks;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class RestClientFactoryMock : IRestClientFactory
    {
        private static IMockServerEndpoint _mockServerEndpoint;

        /// <summary>
        /// Gets Mock server API endpoint
        /// </summary>
        /// <returns>Mock API service instance</returns>
        private static IMockServerEndpoint MockServerEndpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Authenticate()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRequestModifier(IHttpRequestModifier modifier)
        {
        }
    }
}
