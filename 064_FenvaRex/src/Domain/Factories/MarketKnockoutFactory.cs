/*
 * Builds a MarketKnockout from raw fields, passing every argument to its constructor in the same
 * order with no checks or conversion.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories
{
    public class MarketKnockoutFactory : IMarketKnockoutFactory
    {
        /// <summary>
        /// Increment and minimum distance may be null, and each has its own units argument.
        /// </summary>
        public IMarketKnockout Create(string bullBear, decimal? knockoutIncrement, KnockoutDistanceUnits knockoutIncrementUnits, int knockoutLevels,
            decimal? knockoutMinDistance, KnockoutDistanceUnits knockoutMinDistanceUnits, MarketId pairedMarket)
        {
            return new MarketKnockout(bullBear, knockoutIncrement, knockoutIncrementUnits, knockoutLevels, knockoutMinDistance,
                knockoutMinDistanceUnits, pairedMarket);
        }
    }
}
