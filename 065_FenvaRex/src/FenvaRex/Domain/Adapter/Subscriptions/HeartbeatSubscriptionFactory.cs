/*
 * Builds a new HeartbeatSubscription on each Create call from dependencies injected once. Each
 * caller therefore gets its own handler list and its own lazily opened stream.
 */
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions
{
    public class HeartbeatSubscriptionFactory : IHeartbeatSubscriptionFactory
    {
        private readonly IHeartbeatLsTableSubscriptionDataFactory _dataFactory;
        private readonly IStreamingClient _streamingClient;
        private readonly IMapper _mapper;

        public HeartbeatSubscriptionFactory(IHeartbeatLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient, IMapper mapper)
        {
            _dataFactory = dataFactory;
            _streamingClient = streamingClient;
            _mapper = mapper;
        }

        /// <summary>
        /// No instance is cached, so repeated calls share no subscription state.
        /// </summary>
        public IHeartbeatSubscription Create() => new HeartbeatSubscription(_dataFactory, _streamingClient, _mapper);
    }
}
