/*
 * Delivers regular order updates for the current client account in two ways: as an OrdersChange
 * event raised for each update, and as page notices to listeners through the base class.
 * Subscribing to the event raises demand just as adding a listener does. The streaming
 * subscription therefore stays open while either kind of consumer exists.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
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
using OrderType = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderType;

namespace FenvaRex.Domain.Adapter.Processors
{
    [SingleInstanceIoCRegistration]
    public class ActiveOrdersLightstreamerUpdatesListenerProcessor : LightstreamerUpdatesListenerProcessorBase<OrderDTO>,
        IActiveOrdersLightstreamerUpdatesListenerProcessor
    {
        private readonly IOrdersLsTableSubscriptionDataFactory _dataFactory;
        private readonly IMapper _mapper;
        private EventHandler<OrdersChange> _changesArrived;

        public ActiveOrdersLightstreamerUpdatesListenerProcessor(IOrdersLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient,
            IUserRepository userRepository, IMapper mapper) : base(streamingClient, userRepository)
        {
            _dataFactory = dataFactory;
            _mapper = mapper;
        }

        public event EventHandler<OrdersChange> ChangesArrived
        {
            add
            {
                _changesArrived += value;
                // Each add and each remove changes demand, even for a duplicate handler or one
                // never added. Adds and removes must therefore be paired, or the subscription
                // stays open or closes early.
                AddDemand();
            }
            remove
            {
                _changesArrived -= value;
                RemoveDemand();
            }
        }

        /// <summary>
        /// Gates only the listener notices through ShouldDeliver; ChangesArrived is still raised
        /// for every update.
        /// </summary>
        public bool ShouldReactOnUpdates { get; set; } = true;

        protected override ILsTableSubscriptionData CreateSubscriptionData(int clientAccountId, Action<OrderDTO> onUpdate) =>
            _dataFactory.Create(clientAccountId, onUpdate);

        protected override void OnUpdate(OrderDTO dto)
        {
            // The event is raised before base.OnUpdate, so event handlers see the change before
            // listener notices go out.
            _changesArrived?.Invoke(this, _mapper.Map<OrdersChange>(dto));
            base.OnUpdate(dto);
        }

        protected override bool ShouldDeliver(OrderDTO dto) => ShouldReactOnUpdates;

        protected override ILightstreamerUpdatesDeliveredParams ToDeliveredParams(OrderDTO dto) =>
            new LightstreamerUpdatesDeliveredParamsV1(
                dto.Type == OrderType.Trade
                    ? LightstreamerUpdateAffectedPages.PositionPage | LightstreamerUpdateAffectedPages.TradeHistoryPage
                    : LightstreamerUpdateAffectedPages.OrdersPage | LightstreamerUpdateAffectedPages.StopLimitOrderHistoryPage,
                new[] { dto.TradingAccountId });
    }
}
