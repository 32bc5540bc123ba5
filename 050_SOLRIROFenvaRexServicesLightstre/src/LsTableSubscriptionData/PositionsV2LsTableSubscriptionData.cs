/*
 * Describes a client account's subscription to the POSITIONS_V2 adapter in raw mode, building a
 * PositionsV2Listener unless a listener is injected.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class PositionsV2LsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, IPositionsV2LsTableSubscriptionData
    {
        public PositionsV2LsTableSubscriptionData(int clientAccountId, Action<PositionV2DTO> updateReceivedAction, IListenerBase<PositionV2DTO> orderListener = null) 
            : base(clientAccountId)
        {
            // The injected listener parameter is named orderListener but is typed for
            // PositionV2DTO. When it is given, updateReceivedAction is unused.
            UpdatesListener = orderListener ?? new PositionsV2Listener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => "POSITIONS_V2";
    }
}
