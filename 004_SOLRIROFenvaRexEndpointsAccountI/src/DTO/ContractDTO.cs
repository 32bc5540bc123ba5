/*
 * Holds a contract's id, its NIGO flag and its contract type as an integer code.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ContractDTO
    {
        [DataMember]
        public int ContractId { get; set; }

        [DataMember]
        public bool IsNIGO { get; set; }

        [DataMember]
        public int ContractType { get; set; }
    }
}
