/*
 * Builds Money values. The currency is either passed in directly, looked up by id in
 * ICurrencyRepository, or taken as the account currency when no id is given.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Factories
{
    [SingleInstanceIoCRegistration]
    public class MoneyFactory : IMoneyFactory
    {
        private readonly ICurrencyRepository _currencyRepository;

        public MoneyFactory(ICurrencyRepository currencyRepository)
        {
            _currencyRepository = currencyRepository;
        }

        public Money Create(decimal value, ICurrency currency) => new Money(value, currency);

        /// <summary>
        /// A null id selects the account currency, so Create(x, null) uses the same currency as
        /// CreateZero().
        /// </summary>
        public Money Create(decimal value, int? currencyId) =>
            new Money(value, currencyId.HasValue ? _currencyRepository.Find(currencyId.Value) : _currencyRepository.FindAccountCurrency());

        public Money CreateZero() => new Money(decimal.Zero, _currencyRepository.FindAccountCurrency());

        /// <summary>
        /// Delegates to Create, so a null id again resolves to the account currency.
        /// </summary>
        public Money CreateZero(int? currencyId) => Create(decimal.Zero, currencyId);
    }
}
