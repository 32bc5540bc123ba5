/*
 * Builds a daily change calculator for a market from three inputs: a distance-away calculator made
 * for that same market, the localization provider, and whether the market is a forex market. Every
 * call returns a new calculator; nothing is cached.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.Markets.Contracts.Calculators;
using SOLRIRO.Markets.Contracts.Factories;

namespace SOLRIRO.Markets.Application.Factories;

public class DailyChangeCalculatorFactory : IDailyChangeCalculatorFactory
{
    private readonly IDistanceAwayCalculatorFactory _distanceAwayCalculatorFactory;
    private readonly ILocalizationProvider _localizationProvider;

    public DailyChangeCalculatorFactory(
        IDistanceAwayCalculatorFactory distanceAwayCalculatorFactory,
        ILocalizationProvider localizationProvider)
    {
        _distanceAwayCalculatorFactory = distanceAwayCalculatorFactory;
        _localizationProvider = localizationProvider;
    }

    public IDailyChangeCalculator Create(IMarket market)
    {
        return new DailyChangeCalculator(
            _distanceAwayCalculatorFactory.Create(market),
            _localizationProvider,
            market.IsForexMarket());
    }
}
