/*
 * Describes a client account's subscription to the TRADEMARGIN adapter in raw mode, building a
 * TradeMarginListener unless one is injected.
 */
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class TradeMarginChangesLsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, ITradeMarginChangesLsTableSubscriptionData
    {
        public TradeMarginChangesLsTableSubscriptionData(int clientAccountId, Action<TradeMarginDTO> updateReceivedAction, IListenerBase<TradeMarginDTO> tradeMarginListener = null) 
            : base(clientAccountId)
        {
            // If tradeMarginListener is given, updateReceivedAction is ignored.
            UpdatesListener = tradeMarginListener ?? new TradeMarginListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => "TRADEMARGIN";
    }
}
