/*
 * One spread value with its optional time and its units.
 */
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiMarketSpreadDTO
    {
        /// <summary>
        /// Only this int is serialized, under the name SpreadUnits; the property casts both ways
        /// unchecked, so unknown numbers pass through.
        /// </summary>
        [DataMember(Name="SpreadUnits")]
        private int _spreadUnits;
        public DistanceUnits SpreadUnits { get { return (DistanceUnits)_spreadUnits; } set { _spreadUnits = (int)value; } }

        [DataMember]
        public DateTime? SpreadTimeUtc { get; set; }

        [DataMember]
        public decimal Spread { get; set; }
    }
}
