/*
 * Helpers for decimal text input: invariant-culture formatting, plus a check and a strip for a
 * leading zero that is not followed by the decimal separator.
 */
using System.Globalization;
using System.Text;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Helpers
{
    public static class CiDecimalTextInputFormatterExtensions
    {
        /// <summary>
        /// The invariant culture keeps "." whatever the device locale; "{0}" with 1.5 gives "1.5".
        /// </summary>
        public static string FormatWithoutCulture(this string format, params object[] args) =>
            string.Format(CultureInfo.InvariantCulture, format, args);

        /// <summary>
        /// True for "05" but false for "0" and "5", and false for "0.5" when the separator is ".".
        /// </summary>
        public static bool StartsWithNonZeroAndSeparator(this string text, INumberFormatInfoRepository numberFormatInfoRepository) =>
            text.Length > 1 && text[0] == '0'
                            && !text.Substring(1).StartsWith(numberFormatInfoRepository.DecimalSeparator, System.StringComparison.Ordinal);

        public static void RemoveFirstZeroIfNeeded(this StringBuilder integerPart, INumberFormatInfoRepository numberFormatInfoRepository)
        {
            if (integerPart.Length > 1 && integerPart[0] == '0'
                                       && !integerPart.ToString(1, integerPart.Length - 1)
                                           .StartsWith(numberFormatInfoRepository.DecimalSeparator, System.StringComparison.Ordinal))
            {
                // Removes one zero per call, so "007" becomes "07".
                integerPart.Remove(0, 1);
            }
        }
    }
}
