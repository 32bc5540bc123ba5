/*
 * Base for subscriptions scoped to one client account: it keeps the account id given at
 * construction and builds the group name from it.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    public abstract class ClientAccountLsTableSubscriptionDataBase : LsTableSubscriptionDataBase, IClientAccountLsTableSubscriptionData
    {
        protected ClientAccountLsTableSubscriptionDataBase(int clientAccountId)
        {
            ClientAccountId = clientAccountId;
        }

        public int ClientAccountId { get; }

        /// <summary>
        /// The group is "ID." followed by the account id, so account 42 subscribes to group
        /// "ID.42".
        /// </summary>
        public override string GroupName => $"ID.{ClientAccountId}";
    }
}
