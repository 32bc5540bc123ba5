/*
 * Drives Lightstreamer mock updates for price alerts. UpdateAlertAsync has
 * PriceAlertsResponseFactory build a PriceAlertDTO from the alert fields and hands it to
 * PriceAlertsLsDataProvider, which serializes it and posts it to the mock server when mocks are
 * on. The markets factory and provider arrive through the constructor with the others and are
 * stored alongside them.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using SOLRIRO.Mocks.DataProviders.Factories;
using SOLRIRO.Mocks.DataProviders.LsDataProviders;

namespace SOLRIRO.Mocks.DataProviders.Managers
{
    public class LsMockedDataProvidersManager
    {
        private readonly PriceAlertsLsDataProvider _priceAlertsLsDataProvider;
        private readonly PriceAlertsResponseFactory _priceAlertsResponseFactory;
        private readonly MarketsResponseFactory _marketsResponseFactory;
        private readonly MarketsDataProvider _marketsDataProvider;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LsMockedDataProvidersManager(PriceAlertsLsDataProvider priceAlertsLsDataProvider,
                                            PriceAlertsResponseFactory priceAlertsResponseFactory,
                                            MarketsResponseFactory marketsResponseFactory,
                                            MarketsDataProvider marketsDataProvider)
        {
            _priceAlertsLsDataProvider = priceAlertsLsDataProvider;
            _priceAlertsResponseFactory = priceAlertsResponseFactory;
            _marketsResponseFactory = marketsResponseFactory;
            _marketsDataProvider = marketsDataProvider;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task UpdateAlertAsync(int marketId, int alertId, decimal fillRate, AlertState alertState,
            AlertDirection direction)
        {
            // Uses CancellationToken.None, so the request cannot be cancelled from here. When the
            // provider was built with shouldUseMocks false, this finishes without any network
            // call.
            await _priceAlertsLsDataProvider.SetResponseAsync(_priceAlertsResponseFactory.CreateUpdate(alertId, fillRate,
                alertState, direction), CancellationToken.None);
        }
    }
}
