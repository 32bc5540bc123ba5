/*
 * Read-only knockout settings: bull/bear label, paired market, optional increment and minimum
 * distance, and a level count.
 */
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IMarketKnockout
    {
        string BullBear { get; }

        MarketId PairedMarket { get; }

        decimal? KnockoutIncrement { get; }

        int KnockoutLevels { get; }

        decimal? KnockoutMinDistance { get; }
    }
}
