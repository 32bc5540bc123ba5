/*
 * Simulated order feed for the current client account, built on LsValueSubscriptionBase. The
 * stream opens when a ValueChanged handler attaches, and each OrderSimulatedV2DTO is mapped to an
 * OrderSimulatedV2Change.
 */
using System;
using FenvaRex.Domain.Adapter.Subscriptions.Base;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions
{
    public class OrdersSimulatedV2Subscription : LsValueSubscriptionBase<OrderSimulatedV2DTO, OrderSimulatedV2Change>, IOrdersSimulatedV2Subscription
    {
        private readonly IOrdersSimulatedV2LsTableSubscriptionDataFactory _dataFactory;
        private readonly IUserRepository _userRepository;

        public OrdersSimulatedV2Subscription(IOrdersSimulatedV2LsTableSubscriptionDataFactory dataFactory, IUserRepository userRepository,
            IStreamingClient streamingClient, IMapper mapper) : base(streamingClient, mapper)
        {
            _dataFactory = dataFactory;
            _userRepository = userRepository;
        }

        /// <summary>
        /// With no user yet, this returns null, which the base class treats as no subscription; a
        /// later handler add retries. The account id is read when the stream opens, not when the
        /// object is built.
        /// </summary>
        protected override ILsTableSubscriptionData CreateSubscriptionData(Action<OrderSimulatedV2DTO> onUpdate) =>
            _userRepository.TryGetUser(out var user) ? _dataFactory.Create(user.CurrentClientAccountId, onUpdate) : null;
    }
}
