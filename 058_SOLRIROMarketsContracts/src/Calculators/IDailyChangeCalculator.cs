/*
 * Contract for turning a market price into a daily change, which may be null.
 */
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Models;

namespace SOLRIRO.Markets.Contracts.Calculators;

public interface IDailyChangeCalculator
{
    DailyChange? CalculateDailyChange(MarketPrice marketPrice);
}
