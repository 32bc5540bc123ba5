/*
 * Streaming observer whose base class and mapper turn price messages into PriceAlertChange values.
 * For each entity id it asks the price-table factory for subscription data. That data's callback
 * hands every received DTO to ValueUpdated together with the same id.
 */
using FenvaRex.Domain.Adapter.Observers;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;

namespace SOLRIRO.PriceAlerts.Infrastructure.Observers
{
    public class PriceAlertChangeObserver : LsMessagesObserverBase<PriceDTO, PriceAlertChange>
    {
        private readonly IPriceLsTableSubscriptionDataFactory _dataFactory;

        public PriceAlertChangeObserver(
            IPriceLsTableSubscriptionDataFactory dataFactory,
            IStreamingClient streamingClient,
            IMapper mapper) : base(
            streamingClient, mapper)
        {
            _dataFactory = dataFactory;
        }

        /// <summary>
        /// The lambda captures entityId, so each update is attributed to the entity the
        /// subscription was made for.
        /// </summary>
        protected override ILsTableSubscriptionData CreateSubscriptionData(int entityId)
        {
            return _dataFactory.Create(entityId, dto => ValueUpdated(entityId, dto));
        }
    }
}
