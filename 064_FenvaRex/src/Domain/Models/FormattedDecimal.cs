/*
 * Immutable pair of a decimal and its display text, where ToString returns the text; Empty is one
 * shared instance of zero with empty text.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class FormattedDecimal : IFormattedDecimal
    {
        public static readonly FormattedDecimal Empty = new FormattedDecimal(0m, string.Empty);

        public FormattedDecimal(decimal value, string formattedValue)
        {
            Value = value;
            FormattedValue = formattedValue;
        }

        public decimal Value { get; }

        public string FormattedValue { get; }

        public override string ToString() => FormattedValue;
    }
}
