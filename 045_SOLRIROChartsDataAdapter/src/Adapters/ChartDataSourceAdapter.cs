/*
 * Turns bursts of refresh requests into throttled chart rebuilds and pushes each result into a
 * chart view model. ScheduleChartUpdate feeds a subject that is sampled every 250 ms. Each sample
 * runs TriggerChangeInner on the default scheduler, which waits on a one-slot semaphore, replaces
 * the cancellation token, asks the subclass's PrepareChartData for data, passes it through
 * ApplyClosable and assigns it to the chart. Subclasses call AttachPnlObserverIfNeededFor for the
 * positions they show; every PnL update is cached for GetPnlFor and schedules another rebuild.
 * AttachObservers and DetachObservers switch the refresh pipeline and PnL subscription on and off,
 * and _pnlLock guards the subscription state against the background tasks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.Portfolio.Contracts.Observers;
using SOLRIRO.Shared.Abstractions.Extensions;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.DataAdapter.Adapters;

internal abstract class ChartDataSourceAdapter : IChartDataAdapter
{
    /// <summary>
    /// Sampling window: ten ScheduleChartUpdate calls within one 250 ms interval produce a single
    /// rebuild at the end of that interval.
    /// </summary>
    private static readonly TimeSpan SampleTimeSpan = TimeSpan.FromMilliseconds(250);
    private readonly IPnLObserver _pnLObserver;
    private readonly IMarketChartViewModelBase _marketChart;
    private readonly IChartTransactionsService _chartTransactionsService;
    /// <summary>
    /// Holds the latest PnL per position, written from PnL callbacks and read during rebuilds;
    /// nothing here removes entries.
    /// </summary>
    private readonly ConcurrentDictionary<PositionId, Money?> _pnLCache = new();
    private readonly Subject<Unit> _prepareChartDataSubject = new();
    private readonly SemaphoreSlim _semaphoreSlim = new(1, 1);

    private IDisposable? _pnlSubscription;

    private IDisposable? _refreshSubscription;

    private bool _observersAttached;
    private readonly object _pnlLock = new();
    /// <summary>
    /// Set under _pnlLock on detach, so a subscription task queued before the detach cannot
    /// resubscribe afterwards.
    /// </summary>
    private bool _pnlDetached;
    /// <summary>
    /// The ids are kept in order and compared with SequenceEqual, so the same ids in a new order
    /// cause a resubscribe.
    /// </summary>
    private List<PositionId> _currentSubscribedPositionsIds = [];
    /// <summary>
    /// Cancelled at the start of each rebuild, which stops PnL subscription tasks queued by the
    /// previous rebuild that have not yet taken the lock.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource = new();

    protected ChartDataSourceAdapter(
        IPnLObserver pnLObserver,
        IMarketChartViewModelBase marketChart,
        IChartTransactionsService chartTransactionsService
    )
    {
        _pnLObserver = pnLObserver;
        _marketChart = marketChart;
        _chartTransactionsService = chartTransactionsService;
        // The pipeline is live from construction, so updates scheduled before AttachObservers
        // already rebuild the chart.
        AttachChartDataTriggerSubject();
    }

    public void AttachObservers()
    {
        if (_observersAttached)
            return;

        // This recreates the refresh subscription if a detach disposed it; the ??= keeps one that
        // already exists.
        AttachChartDataTriggerSubject();
        _observersAttached = true;
        lock (_pnlLock)
            _pnlDetached = false;
        OnAttachObservers();
    }

    public void DetachObservers()
    {
        if (!_observersAttached)
            return;

        _observersAttached = false;

        // With no subscriber, the subject drops later ScheduleChartUpdate calls, so nothing is
        // rebuilt until the next attach.
        _refreshSubscription?.Dispose();
        _refreshSubscription = null;

        lock (_pnlLock)
            _pnlDetached = true;

        OnDetachObservers();
    }

    public void ScheduleChartUpdate() => _prepareChartDataSubject.OnNext(Unit.Default);

    /// <summary>
    /// Queues a rebuild so the chart reflects the current state as soon as it is attached.
    /// </summary>
    protected virtual void OnAttachObservers() => ScheduleChartUpdate();

    protected virtual void OnDetachObservers()
    {
        lock (_pnlLock)
        {
            _pnlSubscription?.Dispose();
            _currentSubscribedPositionsIds.Clear();
            _pnlSubscription = null;
        }
    }

    /// <summary>
    /// This returns at once, and the work runs on the thread pool. It is skipped if the adapter is
    /// detached or the token is cancelled by the time the lock is taken.
    /// </summary>
    protected void AttachPnlObserverIfNeededFor(
        IList<IChartPosition> positions,
        CancellationToken cancellationToken
    )
    {
        Task.Run(
            () =>
            {
                var newPositionIds = positions.Select(x => new PositionId(x.OrderId)).ToList();

                lock (_pnlLock)
                {
                    if (_pnlDetached || cancellationToken.IsCancellationRequested)
                        return;

                    // An empty position list drops the current subscription and its ids before the
                    // checks below run.
                    if (!newPositionIds.Any())
                    {
                        _pnlSubscription?.Dispose();
                        _pnlSubscription = null;
                        _currentSubscribedPositionsIds.Clear();
                    }

                    // The same ids with a live subscription keep it, so a rebuild every 250 ms
                    // does not resubscribe each time.
                    if (
                        _currentSubscribedPositionsIds.SequenceEqual(newPositionIds)
                        && _pnlSubscription != null
                    )
                        return;

                    _currentSubscribedPositionsIds = newPositionIds;

                    // Disposing and replacing the subscription under the lock keeps at most one
                    // PnL subscription alive.
                    _pnlSubscription?.Dispose();

                    // Subscribe to PnL observable for multiple positions
                    _pnlSubscription = _pnLObserver
                        .GetPnLObservable(newPositionIds)
                        .Subscribe(OnPnlChanged);
                }
            },
            cancellationToken
        );
    }

    /// <summary>
    /// Gives null for a position whose PnL has not arrived yet; it is handed to data sources as
    /// their PnL provider.
    /// </summary>
    protected Money? GetPnlFor(PositionId positionId) => _pnLCache.GetValueOrDefault(positionId);

    protected virtual Task<ChartData> PrepareChartData(CancellationToken token) =>
        Task.FromResult(ChartData.Empty);

    private void AttachChartDataTriggerSubject()
    {
        // ObserveOn moves the rebuild off the thread that called ScheduleChartUpdate.
        _refreshSubscription ??= _prepareChartDataSubject
            .Sample(SampleTimeSpan)
            .ObserveOn(Scheduler.Default)
            .DoAsync(_ => TriggerChangeInner())
            .Subscribe();
    }

    private async Task TriggerChangeInner()
    {
        if (_marketChart == null)
            return;

        try
        {
            // Waits for any earlier rebuild to finish, so PrepareChartData calls never overlap.
            await _semaphoreSlim.WaitAsync();
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();

            var chartData = await PrepareChartData(_cancellationTokenSource.Token);
            // Every result, ChartData.Empty included, goes through ApplyClosable before it reaches
            // the chart.
            chartData = await _chartTransactionsService.ApplyClosable(chartData);
            _marketChart.ChartData = chartData;
        }
        finally
        {
            _semaphoreSlim.Release();
        }
    }

    private void OnPnlChanged(IPnLObserver.PositionWithPnL pnl)
    {
        // The cache is updated before the rebuild is scheduled, so that rebuild reads the new
        // value.
        _pnLCache[pnl.PositionId] = pnl.PnL;
        ScheduleChartUpdate();
    }
}
