/*
 * Describes the heartbeat subscription in raw mode, with "HEARTBEAT" as the data adapter. A
 * HeartbeatListener is built from the update action unless one is injected.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class HeartbeatLsTableSubscriptionData : LsTableSubscriptionDataBase, IHeartbeatLsTableSubscriptionData
    {
        private const string ChannelName = "HEARTBEAT";

        public HeartbeatLsTableSubscriptionData(Action<HeartbeatDTO> updateReceivedAction, IListenerBase<HeartbeatDTO> heartbeatListener = null)
        {
            // When a listener is injected, updateReceivedAction is not used at all.
            UpdatesListener = heartbeatListener ?? new HeartbeatListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        /// <summary>
        /// GroupName is not overridden, so it also returns "HEARTBEAT" and Id becomes
        /// "HEARTBEAT_HEARTBEAT".
        /// </summary>
        public override string DataAdapter => ChannelName;
    }
}
