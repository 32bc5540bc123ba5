/*
 * Describes a client account's subscription to the ORDERS adapter in raw mode. The account id is
 * handed to ClientAccountLsTableSubscriptionDataBase, and an OrdersListener is built unless one is
 * injected.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class OrdersLsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, IOrdersLsTableSubscriptionData
    {
        public OrdersLsTableSubscriptionData(int clientAccountId, Action<OrderDTO> updateReceivedAction, IListenerBase<OrderDTO> orderListener = null) 
            : base(clientAccountId)
        {
            // An injected listener takes precedence, leaving updateReceivedAction unused.
            UpdatesListener = orderListener ?? new OrdersListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => "ORDERS";
    }
}
