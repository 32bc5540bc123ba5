/*
 * Contract for converting a profit-and-loss amount into money.
 */
using FenvaRex.Domain.Models;

namespace FenvaRex.Domain.Utilities.Interfaces
{
    public interface IPnLCurrencyConverter
    {
        Money Convert(decimal profitAndLoss, CalculationInput calculationInput);
    }
}
