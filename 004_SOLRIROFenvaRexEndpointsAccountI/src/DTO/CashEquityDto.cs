/*
 * Serializable data contract wrapping a nullable array of client account tokens.
 */
using System.Runtime.Serialization;
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;

[DataContract]
public class CashEquityDto
{
    [DataMember]
    public ClientAccountTokenDTO[]? ClientAccountTokens { get; set; }
}
