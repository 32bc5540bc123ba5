/*
 * Returns the fallback when the string is null or empty, otherwise the string itself.
 */
namespace FenvaRex.Mobile.Core.Extensions.StringExtensions
{
    public static class StringFallbackExtensions
    {
        public static string WhenNullOrEmptyUse(this string value, string fallback) =>
            string.IsNullOrEmpty(value) ? fallback : value;
    }
}
