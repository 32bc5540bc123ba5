using System.Globalization;
using System.Text;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class StringCaseExtensions
    {
        /// <summary>The text with the first letter of each word in upper case ("close all" becomes "Close All"); other letters unchanged.</summary>
        public static string ToUpperFirstLetters(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder(value.Length);
            var atWordStart = true;
            foreach (var character in value)
            {
                builder.Append(atWordStart ? char.ToUpper(character, CultureInfo.CurrentCulture) : character);
                atWordStart = char.IsWhiteSpace(character);
            }

            return builder.ToString();
        }
    }
}
