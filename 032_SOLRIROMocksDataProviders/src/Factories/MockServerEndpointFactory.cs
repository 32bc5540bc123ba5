using System;
using SOLRIRO.FenvaRex.Mocks.Common;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using NLog;

namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class MockServerEndpointFactory
    {
        private static readonly Guid _sessionId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MockServerEndpointFactory()
        {
        }
    }
}
