/*
 * Subscribes to the client account margin adapter for one account, whose id the base class turns
 * into the group name. Updates go to a listener of ClientAccountMarginDTO. The class has no access
 * modifier, so it is internal to its assembly.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;


namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    class ClientAccountMarginLsTableSubscriptionData
        : ClientAccountLsTableSubscriptionDataBase, IClientAccountMarginLsTableSubscriptionData
    {
        public ClientAccountMarginLsTableSubscriptionData(int clientAccountId, Action<ClientAccountMarginDTO> updateReceivedAction, IListenerBase<ClientAccountMarginDTO> clientAccountMarginListener = null) : base(clientAccountId)
        {
            // A listener passed in is used as given; only when it is null is a
            // ClientAccountMarginListener built around the callback, which is then the only place
            // the callback is used.
            UpdatesListener = clientAccountMarginListener ??
                              new ClientAccountMarginListener(updateReceivedAction);
        }

        /// <summary>
        /// Merge mode, unlike the Raw mode used by the contract and DMA order subscriptions.
        /// </summary>
        public override SubscriptionMode Mode => SubscriptionMode.Merge;

        public override string DataAdapter => "CLIENTACCOUNTMARGIN";
    }
}
