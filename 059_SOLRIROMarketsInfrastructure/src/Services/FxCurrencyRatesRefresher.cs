/*
 * Holds the latest FX conversion rates loaded from the markets-details repository and publishes
 * each non-null load on a Subject. StartRefreshTimer creates a timer whose Elapsed handler reloads
 * the rates with the timer's token. CancelRefreshTimer cancels that token and tears the timer
 * down. Callers receive copies of the rates, not the stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using NLog;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.Markets.Application.Repositories;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions.Timers;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Markets.Infrastructure.Services;

[SingleInstanceIoCRegistration]
public class FxCurrencyRatesRefresher : IFxCurrencyRatesRefresher
{
    private const int DefaultRefreshMinutes = 30;

    private static readonly Logger AnotarLogger =
        LogManager.GetLogger("SOLRIRO.Markets.Infrastructure.Services.FxCurrencyRatesRefresher");

    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly IMarketsDetailsRepository _marketsDetailsRepository;
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    /// <summary>
    /// Subscribers see only loads made after they subscribe, unless they ask for a snapshot.
    /// </summary>
    private readonly Subject<IReadOnlyList<IFxConversionRate>> _currencyRatesSubject = new();

    /// <summary>
    /// Null until the first load, and null again if the repository returns null.
    /// </summary>
    private IList<IFxConversionRate>? _rates;
    private ITimerWrapper? _refreshTimer;
    /// <summary>
    /// Created together with the timer; timer-driven loads use its token, and CancelRefreshTimer
    /// cancels it.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource;


    public FxCurrencyRatesRefresher(
        IInterestingItemsRepository interestingItemsRepository,
        IMarketsDetailsRepository marketsDetailsRepository,
        ITimerWrapperFactory timerWrapperFactory)
    {
        _interestingItemsRepository = interestingItemsRepository.NotNull(nameof(interestingItemsRepository));
        _marketsDetailsRepository = marketsDetailsRepository.NotNull(nameof(marketsDetailsRepository));
        _timerWrapperFactory = timerWrapperFactory.NotNull(nameof(timerWrapperFactory));
    }

    public IObservable<IReadOnlyList<IFxConversionRate>> GetCurrencyRatesObservable(bool withSnapshot = false)
    {
        var rates = GetRates();
        // With withSnapshot, the current rates are emitted first to the new subscriber. If there
        // are no rates yet, nothing is prepended.
        if (!withSnapshot || rates is null)
        {
            return _currencyRatesSubject;
        }

        return _currencyRatesSubject.StartWith(rates);
    }

    /// <summary>
    /// Returns a new list each time, so callers cannot change the stored rates.
    /// </summary>
    public IReadOnlyList<IFxConversionRate>? GetRates() => _rates is null ? null : _rates.ToList();

    public void CancelRefreshTimer()
    {
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource = null;

        if (_refreshTimer is null)
        {
            return;
        }

        _refreshTimer.Stop();
        // The handler is detached before disposal, so this refresher is no longer subscribed to
        // the old timer.
        _refreshTimer.Elapsed -= RefreshTimerElapsed;
        _refreshTimer.Dispose();
        _refreshTimer = null;
    }

    public async Task LoadCurrencyRates(CancellationToken cancellationToken)
    {
        try
        {
            // Assigned before the null check, so a null result clears the previous rates. A thrown
            // exception leaves the previous rates in place.
            _rates = await _marketsDetailsRepository.GetFxConversionRates(cancellationToken);

            if (_rates is not null)
            {
                _currencyRatesSubject.OnNext(GetRates()!);
            }
        }
        catch (Exception ex)
        {
            // Failures, including cancellation, are logged at debug level and not rethrown.
            AnotarLogger.DebugException($"Method {nameof(LoadCurrencyRates)}. {ex.Message}", ex);
        }
    }

    public void StartRefreshTimer()
    {
        // Does nothing while a timer exists; call CancelRefreshTimer first to apply a new
        // interval.
        if (_refreshTimer is not null)
        {
            return;
        }

        _cancellationTokenSource = new CancellationTokenSource();

        var refreshTimeMinutes = _interestingItemsRepository.GetItemAsInt("FXConversionRateRefreshTime");
        var msConversion = DefaultRefreshMinutes;
        // int.MinValue falls back to 30 minutes, and any other value, zero and negatives included,
        // is used as is. For example, 15 gives an interval of 900000 ms.
        if (refreshTimeMinutes != int.MinValue && refreshTimeMinutes != DefaultRefreshMinutes)
        {
            msConversion = refreshTimeMinutes;
        }

        _refreshTimer = _timerWrapperFactory.Create(TimeSpan.FromMinutes(msConversion).TotalMilliseconds);
        _refreshTimer.Elapsed += RefreshTimerElapsed;
        _refreshTimer.Start();
    }

    /// <summary>
    /// An async void event handler. After CancelRefreshTimer has cleared the source, the token
    /// falls back to None.
    /// </summary>
    private async void RefreshTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        await LoadCurrencyRates(_cancellationTokenSource?.Token ?? CancellationToken.None);
    }
}
