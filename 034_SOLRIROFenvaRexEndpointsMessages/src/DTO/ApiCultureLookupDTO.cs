/*
 * Adds a culture Code to the inherited lookup entry fields.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO
{
    [DataContract]
    public class ApiCultureLookupDTO : ApiLookupDTO
    {
        [DataMember]
        public string Code { get; set; }
    }
}
