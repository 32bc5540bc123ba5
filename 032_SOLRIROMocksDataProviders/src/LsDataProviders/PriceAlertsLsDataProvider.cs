/*
 * Price alerts version of the Lightstreamer mock provider. It sends PriceAlertDTO payloads under
 * the PriceAlerts adapter, and its constructor flag decides whether SetResponseAsync reaches the
 * mock server at all.
 */
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;

namespace SOLRIRO.Mocks.DataProviders.LsDataProviders
{
    public partial class PriceAlertsLsDataProvider : LsMockedDataProvider<PriceAlertDTO>
    {
        public PriceAlertsLsDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
        {
        }

        protected override LightstreamerAdapter Adapter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                                                          get {
                                                              return LightstreamerAdapter.PriceAlerts;
                                                          }
        }
    }
}
