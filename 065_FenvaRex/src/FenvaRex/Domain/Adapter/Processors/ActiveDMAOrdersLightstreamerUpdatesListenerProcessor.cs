/*
 * Turns DMA order updates for the current client account into notices of which pages are affected.
 * The base class owns the subscription, demand counting and listener delivery. This class supplies
 * the DMA orders subscription data and the rule that picks the pages for each update.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Listeners.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using DmaOrderStatus = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.OrderStatus;

namespace FenvaRex.Domain.Adapter.Processors
{
    [SingleInstanceIoCRegistration]
    public class ActiveDMAOrdersLightstreamerUpdatesListenerProcessor : LightstreamerUpdatesListenerProcessorBase<DMAOrderDTO>,
        IActiveDMAOrdersLightstreamerUpdatesListenerProcessor
    {
        private readonly IDMAOrdersLsTableSubscriptionDataFactory _dataFactory;

        public ActiveDMAOrdersLightstreamerUpdatesListenerProcessor(IDMAOrdersLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient,
            IUserRepository userRepository) : base(streamingClient, userRepository)
        {
            _dataFactory = dataFactory;
        }

        protected override ILsTableSubscriptionData CreateSubscriptionData(int clientAccountId, Action<DMAOrderDTO> onUpdate) =>
            _dataFactory.Create(clientAccountId, onUpdate);

        protected override ILightstreamerUpdatesDeliveredParams ToDeliveredParams(DMAOrderDTO dto)
        {
            // Every DMA order update marks the orders and stop/limit history pages. A Filled or
            // PartiallyFilled status adds the position and trade history pages; any other status
            // yields only the first two.
            var pages = LightstreamerUpdateAffectedPages.OrdersPage | LightstreamerUpdateAffectedPages.StopLimitOrderHistoryPage;
            if (dto.OrderStatus is DmaOrderStatus.Filled or DmaOrderStatus.PartiallyFilled)
                pages |= LightstreamerUpdateAffectedPages.PositionPage | LightstreamerUpdateAffectedPages.TradeHistoryPage;

            // The notice names only the trading account of this one order.
            return new LightstreamerUpdatesDeliveredParamsV1(pages, new[] { dto.TradingAccountId });
        }
    }
}
