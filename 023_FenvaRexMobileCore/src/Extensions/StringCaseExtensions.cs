/*
 * Capitalises the first character and each character after whitespace, using the current culture,
 * and leaves all other characters alone, so "hello wORLD" becomes "Hello WORLD".
 */
using System.Globalization;
using System.Text;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class StringCaseExtensions
    {
        public static string ToUpperFirstLetters(this string value)
        {
            // Null and empty input come back unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder(value.Length);
            var atWordStart = true;
            foreach (var character in value)
            {
                builder.Append(atWordStart ? char.ToUpper(character, CultureInfo.CurrentCulture) : character);
                // The flag follows the previous character, so a run of spaces keeps it set.
                atWordStart = char.IsWhiteSpace(character);
            }

            return builder.ToString();
        }
    }
}
