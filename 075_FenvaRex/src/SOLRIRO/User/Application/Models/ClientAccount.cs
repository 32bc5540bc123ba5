/*
 * Immutable snapshot of one client account: every value passes straight through the constructor
 * with no null or range checks. The ids are held at mixed widths. ClientAccountId and CultureId
 * are ints, while ContractId, AccountOperatorId, ClientTypeId and BrandParentId are longs, whereas
 * AccountOperator stores its own id as an int. The creation date stays a seconds-and-nanos object
 * rather than a DateTime as in Regulatory, and no conversion happens here.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Application.Models
{
   public class ClientAccount : IClientAccount
   {
       public ClientAccount(string accountGroupName, long contractId, int clientAccountId, int cultureId, string clientAccountCurrency, long accountOperatorId, long clientTypeId, bool isMiFidRegulator, bool isMetaTrader, long brandParentId, IClientAccountCreationDate clientAccountCreationDate)
       {
           AccountGroupName = accountGroupName;
           ContractId = contractId;
           ClientAccountId = clientAccountId;
           CultureId = cultureId;
           ClientAccountCurrency = clientAccountCurrency;
           AccountOperatorId = accountOperatorId;
           ClientTypeId = clientTypeId;
           IsMiFidRegulator = isMiFidRegulator;
           IsMetaTrader = isMetaTrader;
           BrandParentId = brandParentId;
           ClientAccountCreationDate = clientAccountCreationDate;
       }

       public string AccountGroupName { get; }
       public long ContractId { get; }
       public int ClientAccountId { get; }
       public int CultureId { get; }
       public string ClientAccountCurrency { get; }
       public long AccountOperatorId { get; }
       public long ClientTypeId { get; }
       public bool IsMiFidRegulator { get; }
       public bool IsMetaTrader { get; }
       public long BrandParentId { get; }
       public IClientAccountCreationDate ClientAccountCreationDate { get; }
   }
}
