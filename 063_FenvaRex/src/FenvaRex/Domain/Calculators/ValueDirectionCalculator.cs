/*
 * Classifies how a value changed between two readings: up, down, or none when they are equal.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators
{
    public class ValueDirectionCalculator : IValueDirectionCalculator
    {
        /// <summary>
        /// Values that are exactly equal give ValueMoved.None, including two zeros.
        /// </summary>
        public ValueMoved GetValueDirection(decimal currentValue, decimal previousValue)
        {
            if (currentValue > previousValue)
            {
                return ValueMoved.Up;
            }

            return currentValue < previousValue ? ValueMoved.Down : ValueMoved.None;
        }
    }
}
