/*
 * Describes a client account's subscription to the QUOTES adapter in raw mode. It is the only
 * subscription here whose item type is Group rather than the base default List.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class QuoteLsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, IQuoteLsTableSubscriptionData
    {
        public QuoteLsTableSubscriptionData(int clientAccountId, Action<QuoteDTO> updateReceivedAction, IListenerBase<QuoteDTO> quoteListener = null)
            : base(clientAccountId)
        {
            // A supplied quoteListener takes precedence, and updateReceivedAction then goes
            // unused.
            UpdatesListener = quoteListener ?? new QuoteListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;
        public override string DataAdapter => "QUOTES";
        /// <summary>
        /// Given a non-List type, LightstreamerSubscription clears Items and sends the group name
        /// as ItemGroup.
        /// </summary>
        public override SubscriptionItemType ItemType => SubscriptionItemType.Group;
    }
}
