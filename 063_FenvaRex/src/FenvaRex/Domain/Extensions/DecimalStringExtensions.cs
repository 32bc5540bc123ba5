using System.Globalization;

namespace FenvaRex.Domain.Extensions
{
    public static class DecimalStringExtensions
    {
        /// <summary>The value for display in the current culture, without trailing zeros (1.500m becomes "1.5").</summary>
        public static string FromDecimalToString(this decimal value) =>
            value.TruncateTrailingZeros().ToString(CultureInfo.CurrentCulture);
    }
}
