using System;
using System.Globalization;

namespace FenvaRex.Domain.Extensions
{
    public static class DecimalExtensions
    {
        /// <summary>Cuts (does not round) the value to <paramref name="decimalPlaces" /> decimal places.</summary>
        public static decimal TruncateWithSpecifiedDecimalPlaces(this decimal value, int decimalPlaces)
        {
            var factor = (decimal)Math.Pow(10, decimalPlaces);
            return Math.Truncate(value * factor) / factor;
        }

        public static decimal Truncate(this decimal value, int decimalPlaces) => value.TruncateWithSpecifiedDecimalPlaces(decimalPlaces);

        /// <summary>The same value without trailing zeros in its scale (1.500m becomes 1.5m).</summary>
        public static decimal TruncateTrailingZeros(this decimal value) => value / 1.000000000000000000000000000000000m;

        /// <summary>Number of decimal places the value needs (trailing zeros not counted).</summary>
        public static int GetDecimalFractionCount(this decimal value) => (decimal.GetBits(value.TruncateTrailingZeros())[3] >> 16) & 0xFF;

        /// <summary>A fraction written as a percentage with two decimal places (0.0123m becomes "1.23%").</summary>
        public static string FromDecimalToPercentsString(this decimal value) => value.ToString("0.00%", CultureInfo.CurrentCulture);

        public static bool IsGreaterThanOne(this decimal value) => value > 1m;
    }
}
