/*
 * Supplies order-summary calculators with a placeholder amount built from the account currency;
 * subclasses hand in the factory and repository it uses.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Models;

namespace FenvaRex.Domain.Calculators.Abstractions
{
    public abstract class OrderSummaryV2CalculatorBase
    {
        protected readonly IMoneyFactory MoneyFactory;
        protected readonly ICurrencyRepository CurrencyRepository;

        protected OrderSummaryV2CalculatorBase(
            IMoneyFactory moneyFactory,
            ICurrencyRepository currencyRepository)
        {
            MoneyFactory = moneyFactory;
            CurrencyRepository = currencyRepository;
        }

        protected Money GetMoneyPlaceholder()
        {
            var accountCurrency = CurrencyRepository.FindAccountCurrency();

            // A found currency yields a zero amount in that currency by its Id; otherwise
            // Money.Empty comes back, which callers must expect.
            if (!accountCurrency.IsNullOrEmpty())
            {
                return MoneyFactory.CreateZero(accountCurrency.Id);
            }

            return Money.Empty;
        }
    }
}
