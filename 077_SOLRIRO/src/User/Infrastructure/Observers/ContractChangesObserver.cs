/*
 * Handles streamed contract updates for the Lightstreamer observer base. For each entity id, it
 * asks the injected factory for table-subscription data whose callback passes every received
 * ContractDTO, together with that id, to the base class's ValueUpdated.
 */
using FenvaRex.Domain.Adapter.Observers;
using FenvaRex.Domain.ChangesNotifications;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.User.Infrastructure.Observers
{
    public class ContractChangesObserver : LsMessagesObserverBase<ContractDTO, ContractChange>
    {
        private readonly IContractLsTableSubscriptionDataFactory _dataFactory;

        public ContractChangesObserver(IContractLsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient, IMapper mapper) : base(streamingClient, mapper)
        {
            _dataFactory = dataFactory;
        }

        protected override ILsTableSubscriptionData CreateSubscriptionData(int entityId)
        {
            // The lambda captures entityId, so updates arriving on this subscription are
            // attributed to the entity it was created for, even when several entities are
            // subscribed.
            return _dataFactory.Create(entityId, dto => ValueUpdated(entityId, dto));
        }
    }
}
