/*
 * Maps three market endpoints, FullSearchWithTags, ListMarketInformation and TagLookup, to the
 * same "markets.json" response file under the parameter key "Markets".
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Market;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
    public class MarketsDataProvider : MockedDataProvider<string, IMarketEndpoint>
    {
        private const string Markets = "markets.json";

        public MarketsDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        /// <summary>
        /// Every other IMarketEndpoint method has no entry, so GetFileName returns null for it and
        /// MarketEndpointMock passes no default file name.
        /// </summary>
        protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new()
            {
                [nameof(IMarketEndpoint.FullSearchWithTags)] = new() { [nameof(Markets)] = Markets },
                [nameof(IMarketEndpoint.ListMarketInformation)] = new() { [nameof(Markets)] = Markets },
                [nameof(IMarketEndpoint.TagLookup)] = new() { [nameof(Markets)] = Markets },
            };
        }
    }
}
