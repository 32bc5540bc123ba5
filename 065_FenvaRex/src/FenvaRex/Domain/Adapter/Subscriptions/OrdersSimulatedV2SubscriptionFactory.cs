/*
 * Builds a new OrdersSimulatedV2Subscription on each call from injected dependencies, so each
 * consumer has its own handlers and stream. The user repository is passed through so the account
 * is resolved when the stream opens, not when Create runs.
 */
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions
{
    public class OrdersSimulatedV2SubscriptionFactory : IOrdersSimulatedV2SubscriptionFactory
    {
        private readonly IOrdersSimulatedV2LsTableSubscriptionDataFactory _dataFactory;
        private readonly IUserRepository _userRepository;
        private readonly IStreamingClient _streamingClient;
        private readonly IMapper _mapper;

        public OrdersSimulatedV2SubscriptionFactory(IOrdersSimulatedV2LsTableSubscriptionDataFactory dataFactory, IUserRepository userRepository,
            IStreamingClient streamingClient, IMapper mapper)
        {
            _dataFactory = dataFactory;
            _userRepository = userRepository;
            _streamingClient = streamingClient;
            _mapper = mapper;
        }

        /// <summary>
        /// Nothing is cached, so repeated calls yield separate subscriptions.
        /// </summary>
        public IOrdersSimulatedV2Subscription Create() => new OrdersSimulatedV2Subscription(_dataFactory, _userRepository, _streamingClient, _mapper);
    }
}
