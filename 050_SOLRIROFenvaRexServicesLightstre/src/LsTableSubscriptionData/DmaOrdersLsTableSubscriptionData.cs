/*
 * Subscribes to the DMA orders adapter for one client account in Raw mode, passing updates to a
 * listener of DMAOrderDTO. Unlike the other subscriptions, the adapter name is stored once in the
 * constructor rather than computed on each read.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;


namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    public class DmaOrdersLsTableSubscriptionData
        : ClientAccountLsTableSubscriptionDataBase, IDmaOrdersLsTableSubscriptionData
    {
        public DmaOrdersLsTableSubscriptionData(
            int clientAccountId,
            Action<DMAOrderDTO> updateReceivedAction,
            IListenerBase<DMAOrderDTO> dmaOrdersListener = null) : base(clientAccountId)
        {
            // DataAdapter is a get-only auto property, so the constructor is the only place it can
            // be assigned.
            DataAdapter = "GTXORDERS";
            // A supplied listener replaces the default DmaOrdersListener, and the callback is then
            // unused.
            UpdatesListener = dmaOrdersListener ??
                              new DmaOrdersListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter { get; }
    }
}
