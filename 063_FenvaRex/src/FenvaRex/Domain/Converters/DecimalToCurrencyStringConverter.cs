using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Converters
{
    /// <summary>An amount in the account's currency, formatted with its symbol as <see cref="Money"/> formats it.</summary>
    public class DecimalToCurrencyStringConverter : IDecimalToCurrencyStringConverter
    {
        private readonly ICurrencyRepository _currencyRepository;

        public DecimalToCurrencyStringConverter(ICurrencyRepository currencyRepository)
        {
            _currencyRepository = currencyRepository;
        }

        public string ConvertToFormattedCurrencyWithSymbolString(decimal value) =>
            new Money(value, _currencyRepository.FindAccountCurrency()).FormattedWithCurrencySymbol;
    }
}
