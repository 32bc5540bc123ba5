/*
 * A market tag with its id, its name and an optional weighting.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiMarketTagDTO
    {
        [DataMember]
        public int MarketTagId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? Weighting { get; set; }

        /// <summary>
        /// Type has no setter, so only deserialization fills this field; a new instance reads
        /// (TagType)0.
        /// </summary>
        [DataMember(Name="Type")]
        private int _type;
        public TagType Type { get { return (TagType)_type; } }
    }
}
