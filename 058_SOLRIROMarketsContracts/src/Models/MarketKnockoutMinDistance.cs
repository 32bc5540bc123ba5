/*
 * Immutable pair of a knockout minimum distance and the units it is measured in. The distance may
 * be null, while the units are an enum value.
 */
using FenvaRex.Domain.Enums;

namespace SOLRIRO.Markets.Contracts.Models;

public class MarketKnockoutMinDistance
{
    public MarketKnockoutMinDistance(decimal? knockoutMinDistance, KnockoutDistanceUnits knockoutMinDistanceUnits)
    {
        KnockoutMinDistance = knockoutMinDistance;
        KnockoutMinDistanceUnits = knockoutMinDistanceUnits;
    }

    public decimal? KnockoutMinDistance { get; }

    public KnockoutDistanceUnits KnockoutMinDistanceUnits { get; }
}
