/*
 * Wraps the fuller user details with an account id, screen name and Facebook id at the top level.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CiConnectUsersDetailDTO
    {
        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public string ScreenName { get; set; }

        [DataMember]
        public string FacebookId { get; set; }

        /// <summary>
        /// Nests the full details object beneath these identifying fields.
        /// </summary>
        [DataMember]
        public CiConnectUserDetailsDTO CiConnectUserDetails { get; set; }
    }
}
