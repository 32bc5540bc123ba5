/*
 * Bad-request reply: a message plus ModelState, which maps each key to its list of error messages.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Response
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ApiDemoAccountBadRequestResponseDTO
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public IDictionary<string, IList<string>> ModelState { get; set; }
    }
}
