/*
 * Data object deserialized with Newtonsoft.Json, where each string property is bound to a JSON
 * field of the same name through JsonProperty. Properties stay null when their field is absent
 * from the JSON.
 */
using Newtonsoft.Json;

namespace SOLRIRO.TradeTicketV2.Application.Models
{
    public class ZeroHashFullDisclaimerData : IZeroHashDisclaimerData
    {
        [JsonProperty("FullDisclosure")]
        public string FullDisclosure { get; set; }
        [JsonProperty("OrderFillMidSection")]
        public string OrderFillMidSection { get; set; }
        [JsonProperty("Company")]
        public string Company { get; set; }
        [JsonProperty("Address")]
        public string Address { get; set; }
        [JsonProperty("City")]
        public string City { get; set; }
        [JsonProperty("Email")]
        public string Email { get; set; }
        [JsonProperty("Phone")]
        public string Phone { get; set; }
        [JsonProperty("Site")]
        public string Site { get; set; }
        [JsonProperty("BottomDisclaimer")]
        public string BottomDisclaimer { get; set; }

        /// <summary>
        /// A public parameterless constructor lets the serializer create the instance and then fill
        /// it through the setters.
        /// </summary>
        public ZeroHashFullDisclaimerData()
        {
        }
    }
}
