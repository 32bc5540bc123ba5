/*
 * Formats a decimal without trailing zeros in the current culture, so 2.500 becomes "2.5".
 */
using System.Globalization;

namespace FenvaRex.Domain.Extensions
{
    public static class DecimalStringExtensions
    {
        public static string FromDecimalToString(this decimal value) =>
            value.TruncateTrailingZeros().ToString(CultureInfo.CurrentCulture);
    }
}
