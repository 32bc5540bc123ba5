/*
 * Decides whether the signed-in user needs FX rates and, if so, has the refresher load them once
 * and start its periodic timer. A one-slot semaphore makes initialization and cancellation run one
 * at a time. Each initialization replaces the cancellation token used for its delay and load. When
 * position P&L conversion is not enabled, the first load waits for the configured FX refresh
 * frequency.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Markets.Infrastructure.Services;

[SingleInstanceIoCRegistration]
public class FxCurrencyRatesService : IFxCurrencyRatesService
{
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly IFxCurrencyRatesRefresher _fxCurrencyRatesRefresher;
    private readonly IUserRepository _userRepository;
    private readonly ITimeSpanProvider _timeSpanProvider;
    private readonly ITaskFactory _taskFactory;

    private readonly SemaphoreSlim _semaphore = new(1);
    /// <summary>
    /// Replaced on each initialization; cancelling it stops the current run's pending delay or
    /// load.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource;


    public FxCurrencyRatesService(IInterestingItemsRepository interestingItemsRepository,
        IFxCurrencyRatesRefresher fxCurrencyRatesRefresher,
        IUserRepository userRepository,
        ITimeSpanProvider timeSpanProvider,
        ITaskFactory taskFactory)
    {
        _interestingItemsRepository = interestingItemsRepository;
        _fxCurrencyRatesRefresher = fxCurrencyRatesRefresher;
        _userRepository = userRepository;
        _timeSpanProvider = timeSpanProvider;
        _taskFactory = taskFactory;
    }

    public bool CurrencyRatesShouldBeNeeded
    {
        get
        {
            if (!_userRepository.TryGetUser(out var user))
            {
                return false;
            }

            // Needed for any user whose account type is not Spread; no user means not needed.
            return !UserHasOnlySpreadBettingAccount();
        }
    }

    /// <summary>
    /// Both flags must be true. In that case the first load is not delayed.
    /// </summary>
    private bool IsPositionPnLCalculationRequired =>
        _interestingItemsRepository.GetItemAsBool("EnableFXRateConversion")
        && _interestingItemsRepository.GetItemAsBool("CalcPnL_NonIFX");

    public async Task InitializeCurrencyRates()
    {
        try
        {
            await _semaphore.WaitAsync();

            _cancellationTokenSource?.Cancel();

            _cancellationTokenSource = new CancellationTokenSource();


            if (_cancellationTokenSource.Token.IsCancellationRequested || !CurrencyRatesShouldBeNeeded)
            {
                return;
            }

            // used to init the FX rates first time
            if (_fxCurrencyRatesRefresher.GetRates() is null)
            {
                // When rates already exist, this block is skipped and only the timer is started.
                if (!IsPositionPnLCalculationRequired)
                {
                    var timeSpan = _timeSpanProvider.GetTimeSpanFor(TimeSpanType.FXRateRefreshFrequency);
                    // The first load then comes one FXRateRefreshFrequency span later.
                    await _taskFactory.Delay(timeSpan, _cancellationTokenSource.Token).ConfigureAwait(false);
                }

                if (_cancellationTokenSource.Token.IsCancellationRequested)
                {
                    return;
                }

                // Passes the run's token, so CancelInitializationAndTimer can stop the load.
                await _fxCurrencyRatesRefresher.LoadCurrencyRates(_cancellationTokenSource.Token).ConfigureAwait(false);
            }

            // A cancel during the load keeps the timer from starting.
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            // Does nothing if the timer already runs.
            _fxCurrencyRatesRefresher.StartRefreshTimer();
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public async Task CancelInitializationAndTimer()
    {
        try
        {
            // Cancels before waiting, so a running initialization leaves its delay or load early
            // and releases the semaphore. Waiting first would block until the whole delay ended.
            _cancellationTokenSource?.Cancel();
            await _semaphore.WaitAsync();
            _fxCurrencyRatesRefresher.CancelRefreshTimer();
        }
        finally
        {
            _semaphore.Release();
        }
    }

    private bool UserHasOnlySpreadBettingAccount()
    {
        // A second lookup; reached only after TryGetUser has found a user.
        var user = _userRepository.GetUser();
        return user.AccountType == AccountType.Spread;
    }
}
