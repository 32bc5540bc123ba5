/*
 * Computes the open PnL of a standard position from converted prices, direction, quantity and
 * market factors. It hands the result, along with the calculation input, to the PnL currency
 * converter to produce Money. IsCalculationRequired exposes a boolean item read from the
 * interesting-items repository.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Utilities.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    [SingleInstanceIoCRegistration]
    public class PositionPnLCalculator : PositionPnLCalculatorBase, IPositionPnLCalculator
    {
        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IPnLCurrencyConverter _pnlCurrencyConverter;

        public PositionPnLCalculator(IInterestingItemsRepository interestingItemsRepository,
            IPnLCurrencyConverter pnlCurrencyConverter)
        {
            _interestingItemsRepository = interestingItemsRepository;
            _pnlCurrencyConverter = pnlCurrencyConverter;
        }

        public bool IsCalculationRequired => _interestingItemsRepository.GetItemAsBool("CalcPnL_NonIFX");

        public Money Calculate(IPosition position, decimal currentPrice)
        {
            var calculationInput = ValidateAndCreateInput(position, currentPrice);

            return Calculate(calculationInput);
        }
        /// <summary>
        ///     Recalculates the Net PnL of a position based on the Current Price
        /// </summary>
        private Money Calculate(CalculationInput ci)
        {
            var pAndL = CalculateProfitAndLoss(ci);

            return _pnlCurrencyConverter.Convert(pAndL, ci);
        }

        /// <summary>
        ///     Calculates open profit of position
        /// </summary>
        private decimal CalculateProfitAndLoss(CalculationInput ci)
        {
            // Both prices are converted with the same PointFactorDivisor before being subtracted.
            var openPrice = ConvertToPoint(ci.OpenPrice, ci.PointFactorDivisor);
            var currentPrice = ConvertToPoint(ci.CurrentPrice, ci.PointFactorDivisor);
            // Buy gains as the price rises; any other direction gains as it falls. Example: Buy,
            // converted prices 100 to 110, quantity 5, BetPer 1 and conversion factor 1 give 10 *
            // 5 * 1 = 50, while Sell would give -50.
            return (ci.Direction == Enums.Direction.Buy
                        ? currentPrice - openPrice
                        : openPrice - currentPrice)
                   * ci.Quantity
                   * (1M / (ci.BetPer * ci.QuantityConversionFactor));
        }
    }
}
