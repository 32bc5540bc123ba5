using System;
using SOLRIRO.FenvaRex.Endpoints.MockServer.CurrentSession;
using SOLRIRO.FenvaRex.Endpoints.MockServer.CurrentSession.DTO;
using SOLRIRO.FenvaRex.Endpoints.MockServer.Extensions;
using SOLRIRO.FenvaRex.Endpoints.MockServer.Generic.DTO;
using SOLRIRO.FenvaRex.Endpoints.Quote;
using SOLRIRO.FenvaRex.Mocks.Common;
using SOLRIRO.FenvaRex.Mocks.Common.DTO;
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
