/*
 * Describes a client account's subscription to the TRADES_V2 adapter in raw mode, building a
 * TradesV2Listener unless one is injected.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    public class TradesV2LsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, ITradesV2LsTableSubscriptionData
    {
        public TradesV2LsTableSubscriptionData(int clientAccountId, Action<TradeV2DTO> updateReceivedAction, IListenerBase<TradeV2DTO> orderListener = null) 
            : base(clientAccountId)
        {
            // A supplied listener takes precedence, leaving updateReceivedAction unused.
            UpdatesListener = orderListener ?? new TradesV2Listener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => "TRADES_V2";
    }
}
