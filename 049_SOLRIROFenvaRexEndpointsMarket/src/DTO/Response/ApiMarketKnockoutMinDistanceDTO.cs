/*
 * Carries only the knockout minimum distance and its units, the same pair that
 * ApiMarketKnockoutDTO holds.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiMarketKnockoutMinDistanceDTO
    {
        [DataMember]
        public decimal? KnockoutMinDistance { get; set; }

        /// <summary>
        /// Serialized as an int; the enum property casts it unchecked in both directions.
        /// </summary>
        [DataMember(Name = "KnockoutMinDistanceUnits")]
        private int _knockoutMinDistanceUnits;
        public KnockoutDistanceUnits KnockoutMinDistanceUnits { get { return (KnockoutDistanceUnits)_knockoutMinDistanceUnits; } set { _knockoutMinDistanceUnits = (int)value; } }
    }
}
