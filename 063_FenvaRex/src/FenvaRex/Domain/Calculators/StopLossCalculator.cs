using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Utilities.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    /// <summary>A stop loss lies below a buy's price and above a sell's.</summary>
    [SingleInstanceIoCRegistration(false)]
    public class StopLossCalculator : StopLossTakeProfitCalculatorBase, IStopLossCalculator
    {
        public StopLossCalculator(IPnLCurrencyConverter pnlCurrencyConverter) : base(pnlCurrencyConverter)
        {
        }

        protected override int Side(Direction direction) => direction == Direction.Sell ? 1 : -1;
    }
}
