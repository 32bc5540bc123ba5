using SOLRIRO.FenvaRex.Endpoints.MockServer.Enums;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.Mocks.DataProviders.Models;

namespace SOLRIRO.Mocks.DataProviders.LsDataProviders
{
    public partial class PriceAlertsLsDataProvider : LsMockedDataProvider<PriceAlertDTO>
    {
        protected override LightstreamerAdapter Adapter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                                                          get {
                                                              return LightstreamerAdapter.PriceAlert;
                                                          }
        }
    }
}
