/*
 * Describes a client account's subscription to the ORDERS_SIMULATED_V2 adapter in raw mode. The
 * account id goes to the account base class, and an OrdersSimulatedV2Listener is created unless
 * one is injected.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class OrdersSimulatedV2LsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, IOrdersSimulatedV2LsTableSubscriptionData
    {
        public OrdersSimulatedV2LsTableSubscriptionData(int clientAccountId, Action<OrderSimulatedV2DTO> updateReceivedAction, IListenerBase<OrderSimulatedV2DTO> orderListener = null) 
            : base(clientAccountId)
        {
            // If orderListener is supplied, updateReceivedAction is ignored.
            UpdatesListener = orderListener ?? new OrdersSimulatedV2Listener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => "ORDERS_SIMULATED_V2";
    }
}
