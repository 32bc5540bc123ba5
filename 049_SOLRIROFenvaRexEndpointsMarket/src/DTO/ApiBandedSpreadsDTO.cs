/*
 * Carries a market's banded spread data: an integer cents-per-share-quarter value and two nullable
 * decimals that may be absent from input.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiBandedSpreadsDTO
    {
        [DataMember]
        public int CentsPerShareQuarter { get; set; }

        [DataMember]
        public decimal? SpreadBands { get; set; }

        [DataMember]
        public decimal? Prices { get; set; }
    }
}
