/*
 * Heartbeat feed built on LsValueSubscriptionBase. The streaming subscription comes from the
 * heartbeat table factory when the first ValueChanged handler attaches, and each HeartbeatDTO is
 * mapped to a HeartbeatChange for the handlers.
 */
using System;
using FenvaRex.Domain.Adapter.Subscriptions.Base;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions
{
    public class HeartbeatSubscription : LsValueSubscriptionBase<HeartbeatDTO, HeartbeatChange>, IHeartbeatSubscription
    {
        private readonly IHeartbeatLsTableSubscriptionDataFactory _dataFactory;

        public HeartbeatSubscription(IHeartbeatLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient, IMapper mapper)
            : base(streamingClient, mapper)
        {
            _dataFactory = dataFactory;
        }

        /// <summary>
        /// The callback passed in is the base class's ValueUpdated, which maps and raises each DTO.
        /// </summary>
        protected override ILsTableSubscriptionData CreateSubscriptionData(Action<HeartbeatDTO> onUpdate) => _dataFactory.Create(onUpdate);
    }
}
