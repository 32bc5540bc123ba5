/*
 * Builds crypto order summaries in the account currency, starting either from a quantity or from a
 * cash value, plus price and fees. Both paths compute value and total as plain decimals, then wrap
 * each amount through GetAccountMoney, which reads the account currency from the inherited
 * repository on every call. When no account currency is found, every amount becomes Money.Empty
 * rather than an error.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Calculators
{
    public class CryptoOrderSummaryV2Calculator : OrderSummaryV2CalculatorBase, ICryptoOrderSummaryV2Calculator
    {
        public CryptoOrderSummaryV2Calculator(IMoneyFactory moneyFactory, ICurrencyRepository currencyRepository)
            : base(moneyFactory, currencyRepository) { }

        /// <summary>
        /// Example: quantity 2, price 50 and fees 1 give a value of 100 and a total of 101, summed
        /// as decimals before conversion.
        /// </summary>
        public ICryptoOrderSummaryV2 CalculateFromQuantity(decimal quantity, decimal price, decimal fees)
        {
            var estimatedValue = quantity * price;
            var estimatedTotal = estimatedValue + fees;

            var estimatedValueMoney = GetAccountMoney(estimatedValue);
            var estimatedFeesAmount = GetAccountMoney(fees);
            var estimatedAmount = GetAccountMoney(estimatedTotal);

            return new CryptoOrderSummaryV2(
                estimatedValueMoney,
                estimatedFeesAmount,
                estimatedAmount);
        }

        public ICryptoOrderSummaryV2 CalculateFromNotionalValue(decimal estimatedValue, decimal price, decimal fees)
        {
            // This is decimal division, so a zero price throws DivideByZeroException; a value of
            // 100 at a price of 40 gives a quantity of 2.5.
            var estimatedQuantity = estimatedValue / price;

            var estimatedValueMoney = GetAccountMoney(estimatedValue);
            var estimatedFeesAmount = GetAccountMoney(fees);
            var estimatedAmount = GetAccountMoney(estimatedValue + fees);

            return new CryptoOrderSummaryV2(
                estimatedQuantity,
                estimatedValueMoney,
                estimatedFeesAmount,
                estimatedAmount);
        }

        public ICryptoOrderSummaryV2 GetEmptyOrderSummary(
            MarketOrderQuantityType quantityType = MarketOrderQuantityType.Value)
        {
            var emptyMoney = GetMoneyPlaceholder();

            // One placeholder instance fills all three amounts, and the quantity type defaults to
            // Value.
            return new CryptoOrderSummaryV2(emptyMoney, emptyMoney, emptyMoney)
            {
                QuantityType = quantityType,
            };
        }

        private Money GetAccountMoney(decimal value)
        {
            // The currency is looked up on each call, so building one summary queries the
            // repository three times.
            var accountCurrency = CurrencyRepository.FindAccountCurrency();

            return !accountCurrency.IsNullOrEmpty() ? MoneyFactory.Create(value, accountCurrency) : Money.Empty;
        }
    }
}
