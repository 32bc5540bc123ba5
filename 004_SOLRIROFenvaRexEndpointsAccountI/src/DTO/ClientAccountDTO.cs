/*
 * Describes one client account: its contract, culture, currency, operator, client type, regulatory
 * and MetaTrader flags, creation time, brand parent and account group. The type only holds values.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    public class ClientAccountDTO
    {
        /// <summary>
        /// Int64 here, whereas ContractDTO holds its ContractId as an int.
        /// </summary>
        [DataMember]
        public Int64 ContractId { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public int CultureId { get; set; }

        [DataMember]
        public string ClientAccountCurrency { get; set; }

        [DataMember]
        public Int64 AccountOperatorId { get; set; }

        [DataMember]
        public Int64 ClientTypeId { get; set; }

        [DataMember]
        public bool IsMiFidRegulator { get; set; }

        /// <summary>
        /// The creation time comes as a nested seconds-and-nanos object, not as a DateTime.
        /// </summary>
        [DataMember]
        public ClientAccountCreationDateDTO ClientAccountCreationDate { get; set; }

        [DataMember]
        public bool IsMetaTrader { get; set; }

        [DataMember]
        public Int64 BrandParentId { get; set; }

        [DataMember]
        public string AccountGroupName { get; set; }
    }
}
