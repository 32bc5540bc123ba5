/*
 * Streams price alert state changes for the current user's client account and passes each one to
 * the aggregate's PriceAlertSubscription, whose ValueChanged event drives the price alert pool.
 * The base class turns incoming PriceAlertDTO updates into AlertStateChange values and keeps last
 * values that are identified by alert id. SetInitialValueFromSnapshot replays all of these stored
 * values into an aggregate, and AssignValue forwards single changes. The table data built here
 * ties the stream callback to ValueUpdated for the given aggregate.
 */
using FenvaRex.Domain.Adapter.Subscriptions.Base;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.SubscriptionsManagers.Base;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using MapsterMapper;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Subscriptions;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.PriceAlerts.Infrastructure.Subscriptions;

public class PriceAlertSubscriptionManager : SubscriptionManagerWithSnapshotsBase<IPriceAlertsAggregate, PriceAlertDTO, AlertStateChange>,
    IPriceAlertSubscriptionManager
{
    private readonly IPriceAlertsLsTableSubscriptionDataFactory _priceAlertsLsTableSubscriptionDataFactory;
    private readonly IUserRepository _userRepository;

    public PriceAlertSubscriptionManager(IStreamingClient streamingClient,
        IMapper mapper,
        ISnapshotContainerFactory snapshotContainerFactory,
        IPriceAlertsLsTableSubscriptionDataFactory priceAlertsLsTableSubscriptionDataFactory,
        ITimeSpanProvider timeSpanProvider,
        IUserRepository userRepository,
        ITaskFactory taskFactory,
        IMockApiAndLsService mockApiAndLsService,
        Lazy<IMockServerEndpoint> mockServerEndpoint)
        : base(streamingClient, mapper, snapshotContainerFactory, timeSpanProvider, taskFactory, mockApiAndLsService, mockServerEndpoint, userRepository)
    {
        _priceAlertsLsTableSubscriptionDataFactory = priceAlertsLsTableSubscriptionDataFactory.NotNull();
        _userRepository = userRepository.NotNull();
    }

    protected override void SetInitialValueFromSnapshot(IPriceAlertsAggregate entity)
    {
        // Replays each stored state one by one; if the aggregate has no subscription, nothing is
        // sent and no error is raised.
        foreach (var (_, priceAlertState) in LastValues)
        {
            entity.PriceAlertSubscription?.InvokeValueChange(priceAlertState);
        }
    }

    protected override void AssignValue(IPriceAlertsAggregate entity, AlertStateChange valueChange)
    {
        entity.PriceAlertSubscription?.InvokeValueChange(valueChange);
    }

    /// <summary>
    /// The ids to unsubscribe are the keys of every stored last value, that is, every alert seen so
    /// far.
    /// </summary>
    protected override int[] GetUnsubscribingIds(IPriceAlertsAggregate entity) => LastValues.Select(l => l.Key).ToArray();

    /// <summary>
    /// The alert id identifies each change in the snapshot store.
    /// </summary>
    protected override int GetSnapshotId(AlertStateChange change) => change.AlertId;

    protected override ILsTableSubscriptionData? CreateLsTableSubscriptionData(IPriceAlertsAggregate subscription)
    {
        // Returns null when the user repository holds no user, because the stream is scoped to
        // that user's current client account.
        if (!_userRepository.TryGetUser(out var user))
        {
            return null;
        }

        var clientAccountId = user.CurrentClientAccountId;
        // Each DTO from the stream is passed to ValueUpdated together with this aggregate, which
        // leads back to AssignValue.
        return _priceAlertsLsTableSubscriptionDataFactory.Create(clientAccountId, dto => ValueUpdated(subscription, dto));
    }
}
