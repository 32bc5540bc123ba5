/*
 * Maps the client startup Initialize endpoint to the "initialize.json" response file, keyed by the
 * parameter name "Default". GetFileName("Initialize") returns that file, and with mocks on,
 * SetResponseAsync("Initialize", "Default") sends it to the mock server.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
    public class ClientStartupDataProvider : MockedDataProvider<string, IClientStartupEndpoint>
    {
        private const string Default = "initialize.json";

        public ClientStartupDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new()
            {
                [nameof(IClientStartupEndpoint.Initialize)] = new() { [nameof(Default)] = Default },
            };
        }
    }
}
