/*
 * Serializable data contract that pairs an integer client account id with a nullable token string.
 */
using System.Runtime.Serialization;
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;

[DataContract]
public class ClientAccountTokenDTO
{
    [DataMember]
    public int ClientAccountId { get; set; }

    [DataMember]
    public string? Token { get; set; }
}
