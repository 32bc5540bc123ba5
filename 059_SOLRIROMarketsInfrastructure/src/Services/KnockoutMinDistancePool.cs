/*
 * Holds the knockout minimum distance for one market at a time, loads it from the markets details
 * repository, and reloads it on a repeating timer. SetMarket clears the held value, replaces the
 * timer and loads for the new market. Timer ticks and RefreshSafe load the same market again,
 * store only non-null results and then raise MinDistanceRefreshed. Suspend and Continue stop and
 * recreate the timer without touching the held value. ClearSafe forgets the market, the value and
 * every event subscriber.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.Pools;
using SOLRIRO.Shared.Abstractions.Pools.Abstractions;
using SOLRIRO.Shared.Abstractions.Timers;
using SOLRIRO.Markets.Application.Repositories;

namespace SOLRIRO.Markets.Infrastructure.Services;

[SingleInstanceIoCRegistration]
public class KnockoutMinDistancePool(IMarketsDetailsRepository marketsDetailsRepository,
        ITimeSpanProvider timeSpanProvider,
        ITimerWrapperFactory timerWrapperFactory) 
    : Pool<MarketKnockoutMinDistance>, IKnockoutMinDistancePool
{
    private readonly static NLog.Logger _AnotarLogger = NLog.LogManager.GetLogger("SOLRIRO.Markets.Infrastructure.Services.KnockoutMinDistancePool");
    private readonly IMarketsDetailsRepository _marketsDetailsRepository = marketsDetailsRepository;
    private readonly ITimeSpanProvider _timeSpanProvider = timeSpanProvider;
    private readonly ITimerWrapperFactory _timerWrapperFactory = timerWrapperFactory;
    /// <summary>
    /// The value GetSafe hands out; null until a load for the current market returns non-null, and
    /// reset to null by SetMarket and ClearSafe.
    /// </summary>
    private MarketKnockoutMinDistance _knockoutMinDistance = null;
    private string? _marketId = null;
    private ITimerWrapper? _refreshTimer = null;

    public event EventHandler? MinDistanceRefreshed;

    public async Task SetMarket(string marketId)
    {
        // A blank or whitespace id leaves the previous market, value and timer as they were.
        if (string.IsNullOrWhiteSpace(marketId))
        {
            return;
        }

        // Cleared first so GetSafe yields null, not the previous market's value, while the new
        // market loads.
        _knockoutMinDistance = null;

        // The timer is stopped before the market changes and restarted only after the first load,
        // so the interval counts from that load.
        StopTimer();

        _marketId = marketId;
        var minDistance = await ExecuteSafe(async () => await GetMarketKnockoutMinDistance()).ConfigureAwait(false);
        // Started even when the load returned null, so the next tick tries again.
        StartTimer();

        if (minDistance is null)
        {
            const string msg = "knockoutMinDistance from SetMarket is null!";
            var exception = CiException<NullReferenceException>.Create();
            _AnotarLogger.ErrorException("Method: 'Task SetMarket(String)'. Line: ~57. " + msg, exception);
            return;
        }
        // On the null path above, the field keeps the null set at the start of this method.
        _knockoutMinDistance = minDistance;
    }

    public void Suspend()
    {
        StopTimer();
    }

    public void Continue()
    {
        // Before the pool is initialized Continue starts no timer; afterwards it builds a new
        // timer with a freshly read interval.
        if (!Initialized)
        {
            return;
        }

        StartTimer();
    }

    protected override async Task RefreshSafe()
    {
        var refreshed = await GetMarketKnockoutMinDistance().ConfigureAwait(false);
        // A result that arrives after cancellation is dropped and no event is raised.
        if (refreshed is null || CancellationToken.IsCancellationRequested)
        {
            return;
        }
        _knockoutMinDistance = refreshed;
        MinDistanceRefreshed?.Invoke(this, EventArgs.Empty);
    }

    protected override Task<MarketKnockoutMinDistance> GetSafe()
    {
        return Task.FromResult(_knockoutMinDistance);
    }

    protected override Task ClearSafe()
    {
        _marketId = null;
        _knockoutMinDistance = null;
        // Assigning null removes every subscriber, so later refreshes notify no one until handlers
        // are added again.
        MinDistanceRefreshed = null;
        StopTimer();
        return Task.CompletedTask;
    }

    protected override Task InitializeSafe()
    {
        return Task.CompletedTask;
    }

    private void StopTimer()
    {
        _refreshTimer?.Stop();
        _refreshTimer?.Dispose();
        // With the field null, further calls do nothing.
        _refreshTimer = null;
    }

    private void StartTimer()
    {
        if (_refreshTimer is not null)
        {
            // The handler is detached from the old timer before it is disposed, so ticks from it
            // no longer reach this pool.
            _refreshTimer.Elapsed -= RefreshTimerElapsed;
            StopTimer();
        }
        // The interval is read each time a timer is built, e.g. 30 seconds becomes 30000
        // milliseconds for the factory.
        var refreshInterval = _timeSpanProvider.GetTimeSpanFor(TimeSpanType.MarketDetailsRefreshInterval);
        _refreshTimer = _timerWrapperFactory.Create(refreshInterval.TotalMilliseconds);
        _refreshTimer.Elapsed += RefreshTimerElapsed;
        _refreshTimer.Start();
    }

    /// <summary>
    /// As an async void handler nothing awaits it, so every exception is caught and logged at debug
    /// level here.
    /// </summary>
    private async void RefreshTimerElapsed(object? sender, ElapsedEventArgs e)
    {
        try
        {
            if (_marketId is null || CancellationToken.IsCancellationRequested)
            {
                return;
            }
            var refreshed = await GetMarketKnockoutMinDistance().ConfigureAwait(false);
            if (refreshed is null)
            {
                return;
            }
            _knockoutMinDistance = refreshed;
            MinDistanceRefreshed?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception exception)
        {
            _AnotarLogger.DebugException("Method: 'Void RefreshTimerElapsed(Object, ElapsedEventArgs)'. Line: ~152. " + exception.Message, exception);
        }
    }

    private async Task<MarketKnockoutMinDistance?> GetMarketKnockoutMinDistance()
    {
        // SetMarket assigns _marketId before its first load, and the tick handler checks it for
        // null before calling.
        return await _marketsDetailsRepository.GetKnockoutMinDistance(_marketId!, CancellationToken).ConfigureAwait(false);
    }
}
