/*
 * Holds one set of knockout values passed in once through the constructor. Every property is
 * get-only, so changing a value means building a new instance. Market.Update copies the Knockout
 * reference between markets, and through this class that shared instance cannot be altered.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models
{
    public class MarketKnockout : IMarketKnockout
    {
        public MarketKnockout(string bullBear, decimal? knockoutIncrement, KnockoutDistanceUnits knockoutIncrementUnits, int knockoutLevels,
            decimal? knockoutMinDistance, KnockoutDistanceUnits knockoutMinDistanceUnits, MarketId pairedMarket)
        {
            BullBear = bullBear;
            KnockoutIncrement = knockoutIncrement;
            KnockoutIncrementUnits = knockoutIncrementUnits;
            KnockoutLevels = knockoutLevels;
            KnockoutMinDistance = knockoutMinDistance;
            KnockoutMinDistanceUnits = knockoutMinDistanceUnits;
            PairedMarket = pairedMarket;
        }

        public string BullBear { get; }
        public decimal? KnockoutIncrement { get; }
        public KnockoutDistanceUnits KnockoutIncrementUnits { get; }
        public int KnockoutLevels { get; }
        public decimal? KnockoutMinDistance { get; }
        public KnockoutDistanceUnits KnockoutMinDistanceUnits { get; }
        /// <summary>
        /// Stores another market's id exactly as given; it is not checked against any market here.
        /// </summary>
        public MarketId PairedMarket { get; }
    }
}
