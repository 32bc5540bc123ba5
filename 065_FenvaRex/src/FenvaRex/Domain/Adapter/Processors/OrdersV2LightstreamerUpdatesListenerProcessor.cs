using System;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Listeners.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Processors
{
    /// <summary>The V2 orders stream: each update reaches the listeners as the change of one order under its client account.</summary>
    [SingleInstanceIoCRegistration]
    public class OrdersV2LightstreamerUpdatesListenerProcessor : LightstreamerUpdatesListenerProcessorBase<OrderV2DTO>,
        IOrdersV2LightstreamerUpdatesListenerProcessor
    {
        private readonly IOrdersV2LsTableSubscriptionDataFactory _dataFactory;
        private readonly IMapper _mapper;

        public OrdersV2LightstreamerUpdatesListenerProcessor(IOrdersV2LsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient,
            IUserRepository userRepository, IMapper mapper) : base(streamingClient, userRepository)
        {
            _dataFactory = dataFactory;
            _mapper = mapper;
        }

        protected override ILsTableSubscriptionData CreateSubscriptionData(int clientAccountId, Action<OrderV2DTO> onUpdate) =>
            _dataFactory.Create(clientAccountId, onUpdate);

        protected override ILightstreamerUpdatesDeliveredParams ToDeliveredParams(OrderV2DTO dto) =>
            new LightstreamerUpdatesDeliveredParamsV2<OrderV2Change>(dto.ClientAccountId, new[] { _mapper.Map<OrderV2Change>(dto) });
    }
}
