using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.Models;

namespace SOLRIRO.Markets.Contracts.Services;

public interface IFxCurrencyRatesRefresher
{
    /// <summary>
    /// Returns observable with real time currency rates. Note: the IReadOnlyList is holding always constant number of elements.
    /// New values are sent, withing IObservable stream, but the size of IReadOnlyList is always the same.
    /// </summary>
    /// <param name="withSnapshot">if true the lightstreamer price will call the function to snapshot currency rates and sen the function to onUpdate function, so
    ///     if false only values that are changed are sent via OnUpdate function</param>
    IObservable<IReadOnlyList<IFxConversionRate>> GetCurrencyRatesObservable(bool withSnapshot = false);
    IReadOnlyList<IFxConversionRate> GetRates();

    void StartRefreshTimer();
    void CancelRefreshTimer();

    Task LoadCurrencyRates(CancellationToken cancellationToken);
}
