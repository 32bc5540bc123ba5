/*
 * Names the lookup entity to query and the culture id whose translations are wanted.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request
{
    [DataContract]
    public class ApiLookupRequestDTO
    {
        [DataMember]
        public string LookupEntityName { get; set; }

        [DataMember]
        public int CultureId { get; set; }
    }
}
