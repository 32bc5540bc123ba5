/*
 * Immutable currency description: numeric id, ISO code, display symbol and number of decimal
 * digits, all fixed at construction. CurrencyRepository builds these.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models;

public class Currency : ICurrency
{
    public Currency(int id, string iso, string symbol, int decimalDigits)
    {
        Id = id;
        ISO = iso;
        Symbol = symbol;
        DecimalDigits = decimalDigits;
    }

    public int Id { get; }

    public string ISO { get; }

    public string Symbol { get; }

    public int DecimalDigits { get; }
}
