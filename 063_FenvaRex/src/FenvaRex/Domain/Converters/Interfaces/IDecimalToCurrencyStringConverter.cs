/*
 * Contract for formatting a decimal as account-currency text with a symbol.
 */
namespace FenvaRex.Domain.Converters.Interfaces
{
    public interface IDecimalToCurrencyStringConverter
    {
        string ConvertToFormattedCurrencyWithSymbolString(decimal value);
    }
}
