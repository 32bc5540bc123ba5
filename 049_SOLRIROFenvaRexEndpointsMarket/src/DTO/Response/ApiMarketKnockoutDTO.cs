/*
 * A market's knockout settings: direction text, an increment and a minimum distance each with
 * units, a level count and a paired market id.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiMarketKnockoutDTO
    {
        [DataMember]
        public string BullBear { get; set; }

        [DataMember]
        public decimal? KnockoutIncrement { get; set; }

        /// <summary>
        /// Only this int is serialized, under the public name; the property casts both ways
        /// unchecked, so an unknown number reads back as an undefined KnockoutDistanceUnits value.
        /// </summary>
        [DataMember(Name="KnockoutIncrementUnits")]
        private int _knockoutIncrementUnits;
        public KnockoutDistanceUnits KnockoutIncrementUnits { get { return (KnockoutDistanceUnits)_knockoutIncrementUnits; } set { _knockoutIncrementUnits = (int)value; } }

        [DataMember]
        public int KnockoutLevels { get; set; }

        [DataMember]
        public decimal? KnockoutMinDistance { get; set; }

        [DataMember(Name = "KnockoutMinDistanceUnits")]
        private int _knockoutMinDistanceUnits;
        public KnockoutDistanceUnits KnockoutMinDistanceUnits { get { return (KnockoutDistanceUnits)_knockoutMinDistanceUnits; } set { _knockoutMinDistanceUnits = (int)value; } }

        [DataMember]
        public int PairedMarket { get; set; }
    }
}
