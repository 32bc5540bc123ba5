/*
 * Builds an IMarketKnockout from a bull/bear string, an increment and a minimum distance, a
 * knockout level count and a paired market id. The increment and minimum distance each have their
 * own units.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IMarketKnockoutFactory
    {
        IMarketKnockout Create(string bullBear, decimal? knockoutIncrement, KnockoutDistanceUnits knockoutIncrementUnits, int knockoutLevels,
            decimal? knockoutMinDistance, KnockoutDistanceUnits knockoutMinDistanceUnits, MarketId pairedMarket);
    }
}
