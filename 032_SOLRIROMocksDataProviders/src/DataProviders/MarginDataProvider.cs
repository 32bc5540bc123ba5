/*
 * Supplies an empty response map for the margin endpoint. GetFileName therefore returns null for
 * every name, and with mocks enabled, SetResponseAsync throws KeyNotFoundException for any
 * endpoint.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Margin;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
    public class MarginDataProvider : MockedDataProvider<string, IMarginEndpoint>
    {
        public MarginDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new();
        }
    }
}
