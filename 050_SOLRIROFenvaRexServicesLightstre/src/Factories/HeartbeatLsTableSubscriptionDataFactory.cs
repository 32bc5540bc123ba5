/*
 * Builds the subscription data object for heartbeat updates, which delivers each HeartbeatDTO to
 * the given callback.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class HeartbeatLsTableSubscriptionDataFactory : IHeartbeatLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Takes only the callback, since no account or market id is bound here; every call returns
        /// a new object.
        /// </summary>
        public IHeartbeatLsTableSubscriptionData Create(Action<HeartbeatDTO> updateReceivedAction)
        {
            return new HeartbeatLsTableSubscriptionData(updateReceivedAction);
        }
    }
}
