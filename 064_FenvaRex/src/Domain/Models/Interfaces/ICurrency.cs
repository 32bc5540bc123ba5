/*
 * Exposes a currency's id, ISO code, symbol and number of decimal digits.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ICurrency
    {
        int Id { get; }

        string ISO { get; }

        string Symbol { get; }

        int DecimalDigits { get; }
    }
}
