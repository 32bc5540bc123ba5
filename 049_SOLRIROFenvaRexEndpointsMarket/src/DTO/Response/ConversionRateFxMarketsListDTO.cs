/*
 * Wraps a list of conversion-rate markets; it is typed as IList, so callers may assign any IList
 * implementation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{    
    [DataContract]
    public class ConversionRateFxMarketsListDTO 
    {
        [DataMember]
        public IList<ConversionRateFxMarketDTO> ConversionRateFxMarkets { get; set; }
    }

}
