/*
 * Creates a working-hours presentation object only for markets whose status summary is Closed. For
 * any other status it returns null, so callers must handle a null result. A created object is
 * initialized with the market's pricing times before it is returned.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.Factories;

[ManualIoCRegistration]
public class MarketWorkingHoursPOFactory : IMarketWorkingHoursPOFactory
{
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    private readonly IMarketOpeningTimeCalculator _marketOpeningTimeCalculator;

    public MarketWorkingHoursPOFactory(
        ITimerWrapperFactory timerWrapperFactory,
        IMarketOpeningTimeCalculator marketOpeningTimeCalculator)
    {
        _timerWrapperFactory = timerWrapperFactory;
        _marketOpeningTimeCalculator = marketOpeningTimeCalculator;
    }

    public IMarketWorkingHoursPO Create(IMarket market)
    {
        if (market.MarketStatusSummary != MarketStatusSummary.Closed)
        {
            return null;
        }

        var result = new MarketWorkingHoursPO(_timerWrapperFactory, _marketOpeningTimeCalculator);
        // Initialization happens here, so callers receive an object that is ready to use together
        // with its timer factory and opening-time calculator.
        result.Initialize(market.MarketPricingTimes);

        return result;
    }
}
