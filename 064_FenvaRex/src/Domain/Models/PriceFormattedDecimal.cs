/*
 * Price whose display splits into a main part and a trailing superscript part. ToString joins them
 * with no separator, so a null superscript adds nothing.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class PriceFormattedDecimal : FormattedDecimal, IPriceFormattedDecimal
    {
        public PriceFormattedDecimal(decimal value, string formattedValue, string formattedSuperscriptValue)
            : base(value, formattedValue)
        {
            FormattedSuperscriptValue = formattedSuperscriptValue;
        }

        public string FormattedSuperscriptValue { get; }

        public override string ToString() => FormattedValue + FormattedSuperscriptValue;
    }
}
