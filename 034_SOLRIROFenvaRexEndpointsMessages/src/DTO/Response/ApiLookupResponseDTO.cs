/*
 * Answers a lookup request by echoing the culture id and entity name beside a list of plain lookup
 * entries and a list of culture entries, which add a code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class ApiLookupResponseDTO
    {
        [DataMember]
        public int CultureId { get; set; }

        [DataMember]
        public string LookupEntityName { get; set; }

        [DataMember]
        public List<ApiLookupDTO> ApiLookupDTOList { get; set; }

        [DataMember]
        public List<ApiCultureLookupDTO> ApiCultureLookupDTOList { get; set; }
    }
}
