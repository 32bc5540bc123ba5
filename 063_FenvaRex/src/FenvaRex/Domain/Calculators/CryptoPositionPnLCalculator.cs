/*
 * Computes a crypto position's open profit as the price move times quantity, after the shared base
 * validation, and wraps it as Money in the market's currency.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    [SingleInstanceIoCRegistration]
    public class CryptoPositionPnLCalculator : PositionPnLCalculatorBase, ICryptoPositionPnLCalculator
    {
        private readonly IMoneyFactory _moneyFactory;

        public CryptoPositionPnLCalculator(IMoneyFactory moneyFactory)
        {
            _moneyFactory = moneyFactory;
        }

        /// <summary>
        /// Always true, unlike the repository-driven flag in PositionPnLCalculator.
        /// </summary>
        public bool IsCalculationRequired => true;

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

            // When no figure could be computed, Money.Empty is returned rather than a zero amount.
            return pAndL.HasValue
                       ? _moneyFactory.Create(pAndL.Value, ci.Market.MarketCurrencyId)
                       : Money.Empty;
        }

        /// <summary>
        ///     Calculates open profit of position
        /// </summary>
        private decimal? CalculateProfitAndLoss(CalculationInput ci)
        {
            // A zero open or current price yields null. Example: open 100, current 120 and
            // quantity 2 give 40. Direction is not read, so the sign follows the price move alone.
            return ci.OpenPrice == 0m || ci.CurrentPrice == 0m
                       ? null
                       : (decimal?)((ci.CurrentPrice - ci.OpenPrice) * ci.Quantity);
        }
    }
}
