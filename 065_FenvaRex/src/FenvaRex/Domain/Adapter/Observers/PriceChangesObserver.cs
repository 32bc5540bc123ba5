/*
 * Gives the shared per-id observer a price stream. For each entity id it asks the price factory
 * for subscription data whose callback passes each PriceDTO to ValueUpdated, which maps it to a
 * PriceChange for that id's handlers.
 */
using FenvaRex.Domain.ChangesNotifications;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Observers
{
    [SingleInstanceIoCRegistration]
    public class PriceChangesObserver : LsMessagesObserverBase<PriceDTO, PriceChange>
    {
        private readonly IPriceLsTableSubscriptionDataFactory _dataFactory;

        public PriceChangesObserver(IPriceLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient, IMapper mapper)
            : base(streamingClient, mapper)
        {
            _dataFactory = dataFactory;
        }

        protected override ILsTableSubscriptionData CreateSubscriptionData(int entityId) =>
            _dataFactory.Create(entityId, dto => ValueUpdated(entityId, dto));
    }
}
