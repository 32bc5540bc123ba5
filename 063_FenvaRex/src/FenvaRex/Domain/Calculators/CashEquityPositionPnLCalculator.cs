/*
 * Adds no calculation of its own; all profit and loss work comes from PositionPnLCalculator, with
 * dependencies passed through to it.
 */
namespace FenvaRex.Domain.Calculators;

using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Utilities.Interfaces;
using SOLRIRO.FenvaRex.Common;

[SingleInstanceIoCRegistration]
public class CashEquityPositionPnLCalculator : PositionPnLCalculator, ICashEquityPositionPnLCalculator, IPnLCalculator
{
    /// <summary>
    /// Constant, so callers checking this flag never skip a cash equity position.
    /// </summary>
    public bool IsCalculationRequired => true;

    public CashEquityPositionPnLCalculator(
        IInterestingItemsRepository interestingItemsRepository,
        IPnLCurrencyConverter pnlCurrencyConverter)
        : base(interestingItemsRepository, pnlCurrencyConverter)
    {
    }
}
