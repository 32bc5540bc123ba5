/*
 * Response text for a Lightstreamer adapter; an unset Adapter defaults to OrdersV2.
 */
using SOLRIRO.FenvaRex.Mocks.Common.Enums;

namespace SOLRIRO.FenvaRex.Mocks.Common.Models
{
    public class SetLightstreamerResponseRequest
    {
        public LightstreamerAdapter Adapter { get; set; }
        public string Response { get; set; }
    }
}
