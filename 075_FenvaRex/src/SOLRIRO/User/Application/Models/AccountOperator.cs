/*
 * Immutable record of an account operator's id and its settings flags, all set once in the
 * constructor with no checks. The constructor parameter isDmaClient is stored under IsDMAClient.
 * DaysUntilExpiryForDemo is a long, and any value, negative included, is kept as given.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Application.Models
{
    public class AccountOperator : IAccountOperator
    {
        public AccountOperator(int accountOperatorId, bool is2FAEnabledAo, bool isNFAEnabledClient, bool isFifo, long daysUntilExpiryForDemo, bool isDmaClient)
        {
            AccountOperatorId = accountOperatorId;
            Is2FAEnabledAo = is2FAEnabledAo;
            IsNFAEnabledClient = isNFAEnabledClient;
            IsFifo = isFifo;
            DaysUntilExpiryForDemo = daysUntilExpiryForDemo;
            IsDMAClient = isDmaClient;
        }

        public int AccountOperatorId { get; }
        public bool Is2FAEnabledAo { get; }
        public bool IsNFAEnabledClient { get; }
        public bool IsFifo { get; }
        public long DaysUntilExpiryForDemo { get; }
        public bool IsDMAClient { get; }
    }
}
