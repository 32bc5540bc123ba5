using FenvaRex.Domain.Adapter.Observers;
using FenvaRex.Domain.ChangesNotifications;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Observers;

/// <summary>Streamed market prices as price changes, one subscription per market shared by its observers.</summary>
[SingleInstanceIoCRegistration]
public class PriceChangesObserver(IPriceLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient, IMapper mapper)
    : LsMessagesObserverBase<PriceDTO, PriceChange>(streamingClient, mapper)
{
    protected override ILsTableSubscriptionData CreateSubscriptionData(int entityId) =>
        dataFactory.Create(entityId, dto => ValueUpdated(entityId, dto));
}
