using System.Globalization;
using System.Text;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Helpers
{
    /// <summary>Text steps of <see cref="CiDecimalTextInputFormatterHelper"/>.</summary>
    public static class CiDecimalTextInputFormatterExtensions
    {
        /// <summary>The format filled with the arguments, independent of the current culture.</summary>
        public static string FormatWithoutCulture(this string format, params object[] args) =>
            string.Format(CultureInfo.InvariantCulture, format, args);

        /// <summary>Whether the text starts with a zero that is not followed by the decimal separator ("05", not "0.5").</summary>
        public static bool StartsWithNonZeroAndSeparator(this string text, INumberFormatInfoRepository numberFormatInfoRepository) =>
            text.Length > 1 && text[0] == '0'
                            && !text.Substring(1).StartsWith(numberFormatInfoRepository.DecimalSeparator, System.StringComparison.Ordinal);

        /// <summary>Drops a leading zero of an integer part that has more digits ("05" becomes "5").</summary>
        public static void RemoveFirstZeroIfNeeded(this StringBuilder integerPart, INumberFormatInfoRepository numberFormatInfoRepository)
        {
            if (integerPart.Length > 1 && integerPart[0] == '0'
                                       && !integerPart.ToString(1, integerPart.Length - 1)
                                           .StartsWith(numberFormatInfoRepository.DecimalSeparator, System.StringComparison.Ordinal))
            {
                integerPart.Remove(0, 1);
            }
        }
    }
}
