/*
 * Carries a UTC DateTime and a separate offset in minutes in place of a single DateTimeOffset
 * value.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiDateTimeOffsetDTO
    {
        [DataMember]
        public DateTime UtcDateTime { get; set; }
    
        [DataMember]
        public int OffsetMinutes { get; set; }
    }
}
