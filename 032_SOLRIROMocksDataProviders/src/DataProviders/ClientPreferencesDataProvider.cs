/*
 * Mocked data provider for the client preferences endpoint. For each endpoint method name, it maps
 * a response key to a JSON file name. Whether mocks are used at all is decided by the flag passed
 * to the base constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
    public class ClientPreferencesDataProvider : MockedDataProvider<string, IClientPreferencesEndpoint>
    {
        private const string NoPreference = "no_preference.json";

        public ClientPreferencesDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        /// <summary>
        /// The getter builds a new dictionary on each access. Get has one entry, keyed by the
        /// constant's name "NoPreference", which points to the no-preference file.
        /// </summary>
        protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new()
            {
                [nameof(IClientPreferencesEndpoint.Get)] = new() { [nameof(NoPreference)] = NoPreference },
            };
        }
    }
}
