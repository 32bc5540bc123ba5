/*
 * Describes a client account's subscription to the ORDERS_V2 adapter in raw mode. The account id
 * goes to the account base class, and an OrdersV2Listener is created unless one is injected.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class OrdersV2LsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, IOrdersV2LsTableSubscriptionData
    {
        public OrdersV2LsTableSubscriptionData(int clientAccountId, Action<OrderV2DTO> updateReceivedAction, IListenerBase<OrderV2DTO> orderListener = null) 
            : base(clientAccountId)
        {
            // A supplied listener wins, and updateReceivedAction then goes unused.
            UpdatesListener = orderListener ?? new OrdersV2Listener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => "ORDERS_V2";
    }
}
