/*
 * Derives an integer id from a knockout level by scaling it by 10 to the power of precisionDegree,
 * rounding up, and capping at int.MaxValue.
 */
using System;

namespace SOLRIRO.Charts.Application.Services;

public class KnockoutUniqueNetPositionIdCalculator
{
    public int GetUniqueNetPositionIdForKnockoutLevel(decimal knockoutLevel, int precisionDegree = 5)
    {
        decimal numberToGetUniqueIdForKnockoutLevel = (decimal)Math.Pow(10, precisionDegree);
        // Example: 1.234567 with precision 5 gives 123456.7, and Math.Ceiling rounds it up to
        // 123457.
        decimal numberToGetIntFromRound = Math.Ceiling(knockoutLevel * numberToGetUniqueIdForKnockoutLevel);
        if (numberToGetIntFromRound > int.MaxValue)
        {
            return int.MaxValue;
        }

        return (int)numberToGetIntFromRound;
    }
}
