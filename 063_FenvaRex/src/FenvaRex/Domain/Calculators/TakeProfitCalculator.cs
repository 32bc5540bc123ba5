/*
 * Take-profit variant of the shared stop/take-profit calculation. It chooses a sign from the trade
 * direction that is opposite to the stop-loss calculator's.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Utilities.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    [SingleInstanceIoCRegistration(false)]
    public class TakeProfitCalculator : StopLossTakeProfitCalculatorBase, ITakeProfitCalculator
    {
        public TakeProfitCalculator(IPnLCurrencyConverter pnlCurrencyConverter) : base(pnlCurrencyConverter)
        {
        }

        /// <summary>
        /// A sell gives -1 and every other direction, Buy included, gives 1.
        /// </summary>
        protected override int Side(Direction direction) => direction == Direction.Sell ? -1 : 1;
    }
}
