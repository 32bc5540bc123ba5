/*
 * Prefixes "+" only when value is above zero; ("2.5", 2.5) gives "+2.5", and zero or negative
 * values stay unchanged.
 */
namespace FenvaRex.Mobile.Core.Extensions
{
    public static class SignExtensions
    {
        public static string AddSignForPositiveValue(this string formattedValue, decimal value) =>
            value > 0 ? "+" + formattedValue : formattedValue;
    }
}
