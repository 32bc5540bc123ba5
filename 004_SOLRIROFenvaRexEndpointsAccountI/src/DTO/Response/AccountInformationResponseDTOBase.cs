using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public abstract class AccountInformationResponseDTOBase
    {
        /// <summary>
        /// Identifiers for each person in the details
        /// </summary>
        [DataMember]
        public List<LegalPartiesDTO> LegalParties { get; set; }

        /// <summary>
        /// Gets a list of the account holders
        /// </summary>
        [DataMember]
        public List<AccountHolderDTO> AccountHolders { get; set; }

        /// <summary>
        /// Gets a collection of the associated accounts
        /// </summary>
        [DataMember]
        public IList<ClientAccountDTO> ClientAccounts { get; set; }

        /// <summary>
        /// Gets a collection of the associated trading accounts
        /// </summary>
        [DataMember]
        public IList<TradingAccountDTO> TradingAccounts { get; set; }

        /// <summary>
        /// Gets a collection of the associated account operators
        /// </summary>
        [DataMember]
        public IList<AccountOperatorDTO> AccountOperators { get; set; }

        /// <summary>
        /// Gets a collection of the associated account contract/agreements
        /// </summary>
        [DataMember]
        public IList<ContractDTO> Contracts { get; set; }

        /// <summary>
        /// Gets a list of restrictions
        /// </summary>
        [DataMember]
        public List<RestrictionsDTO> Restrictions { get; set; }

        [DataMember]
        public CashEquityDto CashEquity { get; set; }

        /// <summary>
        /// Gets the number of active accounts in this response
        /// </summary>
        public int ActiveAccountsCount { get { return this.TradingAccounts.Where(a => a.IsActive).Count(); } }
    }
}
