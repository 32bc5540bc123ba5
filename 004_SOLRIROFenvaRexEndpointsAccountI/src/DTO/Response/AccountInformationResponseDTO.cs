/*
 * Adds linked client accounts to the base account information response.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    /// <summary>
    /// Linked entries derive from this class, so each may nest its own LinkedClientAccounts.
    /// </summary>
    [DataContract]
    public class AccountInformationResponseDTO : AccountInformationResponseDTOBase
    {
        /// <summary>
        /// Gets the linked client accounts
        /// </summary>
        [DataMember]
        public IList<LinkedAccountInformationResponseDTO> LinkedClientAccounts { get; set; }
    }
}
