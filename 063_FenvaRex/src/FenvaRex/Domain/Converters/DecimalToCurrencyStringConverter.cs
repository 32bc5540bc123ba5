/*
 * Formats a plain decimal as money in the account currency, using the currency symbol. It pairs
 * the value with the repository's account currency and reads the formatted text from Money.
 */
using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Converters
{
    public class DecimalToCurrencyStringConverter : IDecimalToCurrencyStringConverter
    {
        private readonly ICurrencyRepository _currencyRepository;

        public DecimalToCurrencyStringConverter(ICurrencyRepository currencyRepository)
        {
            _currencyRepository = currencyRepository;
        }

        /// <summary>
        /// The account currency is looked up again on every call, so a change of account currency
        /// shows up in the next result.
        /// </summary>
        public string ConvertToFormattedCurrencyWithSymbolString(decimal value) =>
            new Money(value, _currencyRepository.FindAccountCurrency()).FormattedWithCurrencySymbol;
    }
}
