/*
 * Carries a single logon user name.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System.Runtime.Serialization;

    public class LogonUserDTO
    {
        [DataMember]
        public string LogonUserName { get; set; }
    }
}
