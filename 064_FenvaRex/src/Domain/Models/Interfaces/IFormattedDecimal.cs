/*
 * Pairs a numeric value with its formatted display string.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IFormattedDecimal
    {
        decimal Value { get; }

        string FormattedValue { get; }
    }
}
