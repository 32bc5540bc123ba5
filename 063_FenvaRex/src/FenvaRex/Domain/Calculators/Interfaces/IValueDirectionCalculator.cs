/*
 * Contract that reports how a value moved from its previous to its current value.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IValueDirectionCalculator
    {
        ValueMoved GetValueDirection(decimal currentValue, decimal previousValue);
    }
}
