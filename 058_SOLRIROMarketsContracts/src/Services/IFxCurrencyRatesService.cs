/*
 * Starts loading currency rates and cancels that loading together with the refresh timer.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Markets.Contracts.Services;

public interface IFxCurrencyRatesService
{
    bool CurrencyRatesShouldBeNeeded { get; }

    Task InitializeCurrencyRates();
    Task CancelInitializationAndTimer();
}
