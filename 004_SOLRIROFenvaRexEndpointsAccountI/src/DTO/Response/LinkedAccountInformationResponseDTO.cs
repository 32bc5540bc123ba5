using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class LinkedAccountInformationResponseDTO : AccountInformationResponseDTO
    {
        /// <summary>
        /// Gets the logon user of the linked account
        /// </summary>
        [DataMember]
        public LogonUserDTO LogonUser { get; set; }
    }
}
