/*
 * Turns nullable decimals into display values formatted with the current culture. A price variant
 * splits the trailing fractional digits into a separate part so they can be shown as superscript.
 * A null input always maps to a shared empty instance.
 */
using System.Globalization;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Factories
{
    [SingleInstanceIoCRegistration]
    public class FormattedDecimalFactory : IFormattedDecimalFactory
    {
        public static readonly IFormattedDecimal EmptyDecimal = FormattedDecimal.Empty;

        /// <summary>
        /// Zero value with empty text parts, returned for a null price.
        /// </summary>
        public static readonly IPriceFormattedDecimal EmptyPriceDecimal = new PriceFormattedDecimal(0m, string.Empty, string.Empty);

        public IFormattedDecimal Create(decimal? value, int? decimalPlaces, bool canTruncateTrailingZeroes = true)
        {
            if (!value.HasValue)
            {
                return EmptyDecimal;
            }

            // Null or negative places allow up to 28 fraction digits. In an en-US culture with 3
            // places, 1234.5 gives "1,234.5" when trailing zeroes may be truncated, and
            // "1,234.500" with N3 otherwise.
            var format = decimalPlaces is null or < 0
                ? "#,0.############################"
                : canTruncateTrailingZeroes
                    ? "#,0." + new string('#', decimalPlaces.Value)
                    : "N" + decimalPlaces.Value;
            return new FormattedDecimal(value.Value, value.Value.ToString(format, NumberFormatInfo.CurrentInfo));
        }

        public IFormattedDecimal CreatePrice(decimal? value, int? decimalPlaces, int? fractionalPipSuperscriptIndex)
        {
            if (!value.HasValue)
            {
                return EmptyPriceDecimal;
            }

            // Null or negative places format with no fraction digits.
            var places = decimalPlaces is null or < 0 ? 0 : decimalPlaces.Value;
            var text = value.Value.ToString("N" + places, NumberFormatInfo.CurrentInfo);
            // For example, 1.23456 with 5 places and index 3 gives a superscript length of 2, so
            // the parts are "1.234" and "56". A null index or one outside 0..places-1 leaves the
            // second part empty.
            var superscriptLength = fractionalPipSuperscriptIndex is >= 0 && fractionalPipSuperscriptIndex < places
                ? places - fractionalPipSuperscriptIndex.Value
                : 0;
            return new PriceFormattedDecimal(value.Value,
                text.Substring(0, text.Length - superscriptLength),
                text.Substring(text.Length - superscriptLength));
        }
    }
}
