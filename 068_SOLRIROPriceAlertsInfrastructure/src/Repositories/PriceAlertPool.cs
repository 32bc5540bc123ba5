/*
 * Keeps an observable list of price alerts, ordered by descending alert id. The list is loaded
 * from the repository's aggregate with retries and then kept current by streamed state changes.
 * InitializeSafe and RestartSafe store the aggregate and attach OnAlertStateChange to its
 * subscription, and ClearSafe detaches it and empties the list. Each change inserts a new alert at
 * the top, updates a tracked alert in place, or removes it. Readers get read-only or filtered
 * views over the same list, so they see these edits as they happen.
 */
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Subscriptions;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.Shared.Abstractions.Pools.Abstractions;
using FenvaRex.Domain.Collections.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;
using FenvaRex.Domain.Adapter.Collections;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.PriceAlerts.Infrastructure.Repositories;

[SingleInstanceIoCRegistration]
public class PriceAlertPool : RestartablePool<IPriceAlert>, IPriceAlertPool
{
    private readonly IPriceAlertFactory _priceAlertFactory;
    private readonly IPriceAlertsRepository _priceAlertsRepository;
    private readonly ITryAgainService _tryAgainService;
    /// <summary>
    /// Every edit goes through this list; _readonlyPriceAlerts wraps it once in the constructor, so
    /// GetAllSafe hands out the same view on each call.
    /// </summary>
    private readonly CiMvxObservableCollection<IPriceAlert> _priceAlerts = [];
    private readonly IReadOnlyObservableCollection<IPriceAlert> _readonlyPriceAlerts;

    /// <summary>
    /// Null until InitializeSafe or RestartSafe stores a result, and again after ClearSafe; its
    /// subscription is the only event source the pool listens to.
    /// </summary>
    private IPriceAlertsAggregate? _priceAlertsAggregate;

    public PriceAlertPool(IPriceAlertFactory priceAlertFactory,
        IPriceAlertsRepository priceAlertsRepository,
        ITryAgainService tryAgainService)
    {
        _priceAlertFactory = priceAlertFactory;
        _priceAlertsRepository = priceAlertsRepository;
        _tryAgainService = tryAgainService;
        _readonlyPriceAlerts = _priceAlerts.AsReadOnlyObservableCollection();
    }

    protected override async Task InitializeSafe()
    {
        _priceAlertsAggregate = await _tryAgainService.ExecuteWithRetryAsync(token => _priceAlertsRepository.GetPriceAlertsAggregate(token));
        // If retries yield no aggregate, the list stays empty and no handler is attached.
        if (_priceAlertsAggregate == null)
        {
            return;
        }

        // Descending order puts the highest id first, matching AddPriceAlert, which inserts at
        // index 0; for example, ids 3, 7, 5 become 7, 5, 3.
        var priceAlerts = _priceAlertsAggregate?.GetPriceAlerts()
            .OrderByDescending(x => x.AlertId).ToList();
        _priceAlerts.AddRange(priceAlerts);

        Subscribe();
    }

    protected override async Task ClearSafe()
    {
        await base.ClearSafe();
        // Detaching before the aggregate is dropped stops the old subscription from calling into
        // this pool.
        if (_priceAlertsAggregate?.PriceAlertSubscription is { } priceAlertSubscription)
        {
            priceAlertSubscription.ValueChanged -= OnAlertStateChange;
        }
        _priceAlerts.Clear();
        _priceAlertsAggregate = null;
    }

    protected override Task<IReadOnlyObservableCollection<IPriceAlert>> GetAllSafe() => Task.FromResult(_readonlyPriceAlerts);
    protected override Task<IReadOnlyObservableCollection<IPriceAlert>> GetAllBySafe(Predicate<IPriceAlert> filter) => Task.FromResult<IReadOnlyObservableCollection<IPriceAlert>>(_priceAlerts.AsReadOnlyObservableCollection(filter));
    protected override Task<int> GetCountSafe() => Task.FromResult(_priceAlerts.Count);
    protected override Task<int> GetCountBySafe(Predicate<IPriceAlert> filter) => Task.FromResult(_priceAlerts.Count(c => filter(c)));
    /// <summary>
    /// Returns null when no alert has the id, and throws if two alerts share it.
    /// </summary>
    protected override Task<IPriceAlert?> GetSafe(int id) => Task.FromResult(_readonlyPriceAlerts.SingleOrDefault(x => x.AlertId == id));

    /// <summary>
    /// Replaces the list contents but does not store the new aggregate, so change events still come
    /// from the aggregate stored earlier.
    /// </summary>
    protected override async Task RefreshSafe()
    {
        var result = await _tryAgainService.ExecuteWithRetryAsync(token => _priceAlertsRepository.GetPriceAlertsAggregate(token));
        ReplaceAndSubscribePriceAlerts(result);
    }

    protected override async Task RestartSafe()
    {
        // The list is emptied before the fetch is awaited, so readers see an empty list while the
        // reload runs.
        _priceAlerts.Clear();
        var result = await _tryAgainService.ExecuteWithRetryAsync(token => _priceAlertsRepository.GetPriceAlertsAggregate(token), cancellationToken: CancellationToken);
        // The handler is removed from the old aggregate before it is replaced, so events from it
        // no longer reach this pool.
        if (_priceAlertsAggregate?.PriceAlertSubscription is { } priceAlertSubscription)
        {
            priceAlertSubscription.ValueChanged -= OnAlertStateChange;
        }
        _priceAlertsAggregate = result;
        ReplaceAndSubscribePriceAlerts(result);
        if (_priceAlertsAggregate != null)
        {
            Subscribe();
        }
    }

    private void Subscribe()
    {
        // Removing before adding leaves exactly one attachment even if Subscribe runs twice on the
        // same subscription; callers check that the aggregate is not null first.
        _priceAlertsAggregate!.PriceAlertSubscription.ValueChanged -= OnAlertStateChange;
        _priceAlertsAggregate.PriceAlertSubscription.ValueChanged += OnAlertStateChange;
    }

    private async void OnAlertStateChange(object? sender, AlertStateChange alertStateChange)
    {
        // Once the pool's token is cancelled, incoming changes are dropped; otherwise the work
        // runs through the base pool's ExecuteSafe.
        if (CancellationToken.IsCancellationRequested)
        {
            return;
        }

        await ExecuteSafe(async () => await OnAlertStateChangeSafe(alertStateChange));
    }

    private async Task OnAlertStateChangeSafe(AlertStateChange alertStateChange)
    {
        var alertId = alertStateChange.AlertId;
        var alertState = alertStateChange.AlertState;
        // True when no tracked alert has this id, which includes the case where the list is empty.
        var isAlertNew = _priceAlerts.All(x => x.AlertId != alertId);
        var isAlertTracked = !isAlertNew;
        // Combinations that are not listed, such as Triggered for an unknown id or None for a
        // tracked one, are ignored; for example, Active for absent id 9 adds it, and a second
        // Active for id 9 updates it.
        switch (alertState)
        {
            case AlertState.None when isAlertNew:
            case AlertState.Active when isAlertNew:
                await AddPriceAlert(alertStateChange);
                break;
            case AlertState.Active when isAlertTracked:
                UpdatePriceAlert(alertStateChange);
                break;
            case AlertState.Triggered when isAlertTracked:
            case AlertState.Inactive when isAlertTracked:
                DeletePriceAlert(alertId);
                break;
        }
    }

    private async Task AddPriceAlert(AlertStateChange alertStateChange)
    {
        var priceAlert = await _priceAlertFactory.Create(alertStateChange);
        _priceAlerts.Insert(0, priceAlert);
    }

    private void UpdatePriceAlert(AlertStateChange alertStateChange)
    {
        // Single throws if the id is missing; the switch calls this only for tracked ids.
        var priceAlert = _priceAlerts.Single(x => x.AlertId == alertStateChange.AlertId);
        priceAlert.UpdateState(alertStateChange);
    }

    private void DeletePriceAlert(int alertId)
    {
        var priceAlert = _priceAlerts.Single(x => x.AlertId == alertId);
        _priceAlerts.Remove(priceAlert);
    }

    private void ReplaceAndSubscribePriceAlerts(IPriceAlertsAggregate? priceAlertsAggregate)
    {
        // Uses the same descending-id order as InitializeSafe, so a refresh keeps the newest alert
        // first.
        var priceAlerts = priceAlertsAggregate?.GetPriceAlerts().OrderByDescending(x => x.AlertId).ToList();
        _priceAlerts.ReplaceWith(priceAlerts);
    }
}
