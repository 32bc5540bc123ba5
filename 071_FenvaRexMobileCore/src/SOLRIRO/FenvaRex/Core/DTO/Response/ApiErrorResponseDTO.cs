/*
 * Data contract for an API error response, holding a numeric error code and a message.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Core.DTO.Response
{
    [DataContract]
    public class ApiErrorResponseDTO
    {
        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
