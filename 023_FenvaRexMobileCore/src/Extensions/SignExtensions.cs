namespace FenvaRex.Mobile.Core.Extensions
{
    public static class SignExtensions
    {
        /// <summary>Puts a plus sign before <paramref name="formattedValue"/> when <paramref name="value"/> is above zero.</summary>
        public static string AddSignForPositiveValue(this string formattedValue, decimal value) =>
            value > 0 ? "+" + formattedValue : formattedValue;
    }
}
