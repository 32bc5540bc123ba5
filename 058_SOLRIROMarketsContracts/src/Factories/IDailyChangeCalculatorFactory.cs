/*
 * Creates the daily change calculator to use for a given market.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Contracts.Calculators;

namespace SOLRIRO.Markets.Contracts.Factories;

public interface IDailyChangeCalculatorFactory
{
    IDailyChangeCalculator Create(IMarket market);
}
