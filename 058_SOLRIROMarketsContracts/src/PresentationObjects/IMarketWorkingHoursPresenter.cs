/*
 * Sets up the working hours object from a market and then exposes it.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public interface IMarketWorkingHoursPresenter
{
    IMarketWorkingHoursPO MarketWorkingHoursPO { get; }

    void SetupMarketWorkingHours(IMarket market);
}
