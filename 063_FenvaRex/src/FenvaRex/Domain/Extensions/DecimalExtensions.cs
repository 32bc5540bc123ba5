/*
 * Decimal helpers for truncating, stripping trailing zeros, counting fraction digits and
 * formatting percentages.
 */
using System;
using System.Globalization;

namespace FenvaRex.Domain.Extensions
{
    public static class DecimalExtensions
    {
        public static decimal TruncateWithSpecifiedDecimalPlaces(this decimal value, int decimalPlaces)
        {
            // Example: 2.789 with 2 places gives factor 100 and 278.9, truncated to 278, so the
            // result is 2.78; -2.789 gives -2.78, toward zero.
            var factor = (decimal)Math.Pow(10, decimalPlaces);
            return Math.Truncate(value * factor) / factor;
        }

        public static decimal Truncate(this decimal value, int decimalPlaces) => value.TruncateWithSpecifiedDecimalPlaces(decimalPlaces);

        /// <summary>
        /// Dividing by one written with many zeros lowers the scale as far as possible, so 2.500m
        /// becomes 2.5m.
        /// </summary>
        public static decimal TruncateTrailingZeros(this decimal value) => value / 1.000000000000000000000000000000000m;

        /// <summary>
        /// Element 3 of GetBits holds the scale in bits 16–23. After zeros are stripped, 2.500
        /// gives 1.
        /// </summary>
        public static int GetDecimalFractionCount(this decimal value) => (decimal.GetBits(value.TruncateTrailingZeros())[3] >> 16) & 0xFF;

        /// <summary>
        /// The percent format multiplies by 100, so 0.1234 becomes "12.34%" in the current culture.
        /// </summary>
        public static string FromDecimalToPercentsString(this decimal value) => value.ToString("0.00%", CultureInfo.CurrentCulture);

        public static bool IsGreaterThanOne(this decimal value) => value > 1m;
    }
}
