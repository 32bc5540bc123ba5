/*
 * Request body for unregistering, carrying only the registration key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.CmcRegistration.DTO
{
    [DataContract]
    public class CmcUnregistrationRequestDTO
    {
        private string registrationKey;

        [DataMember]
        public string RegistrationKey { get => registrationKey; set => registrationKey = value; }
    }
}
