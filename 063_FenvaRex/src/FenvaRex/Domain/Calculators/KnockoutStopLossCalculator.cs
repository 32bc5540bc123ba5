/*
 * Knockout stop-loss variant of the shared knockout stop/take-profit calculation, fixing the sign
 * the base class uses to -1.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    [SingleInstanceIoCRegistration(false)]
    public class KnockoutStopLossCalculator : KnockoutStopLossTakeProfitCalculatorBase, IKnockoutStopLossCalculator
    {
        /// <summary>
        /// The take-profit counterpart returns 1 here, so this sign alone separates the two
        /// calculators.
        /// </summary>
        protected override int Side => -1;
    }
}
