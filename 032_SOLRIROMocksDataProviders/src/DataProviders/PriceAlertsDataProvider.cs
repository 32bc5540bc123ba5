/*
 * Maps the price alert Save and GetAll endpoints to the "success.json" response file under the
 * parameter key "Success". Get and Delete have no entry, so GetFileName returns null for them.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
    public class PriceAlertsDataProvider : MockedDataProvider<string, IPriceAlertEndpoint>
    {
        private const string Success = "success.json";

        public PriceAlertsDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        /// <summary>
        /// A new map is built on each access, so changes made to a returned dictionary are not
        /// kept.
        /// </summary>
        protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new()
            {
                [nameof(IPriceAlertEndpoint.Save)] = new() { [nameof(Success)] = Success },
                [nameof(IPriceAlertEndpoint.GetAll)] = new() { [nameof(Success)] = Success },
            };
        }
    }
}
