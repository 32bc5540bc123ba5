namespace FenvaRex.Mobile.Core.Extensions.StringExtensions;

public static class StringFallbackExtensions
{
    /// <summary>The value itself, or <paramref name="fallback" /> when the value is null or empty.</summary>
    public static string WhenNullOrEmptyUse(this string value, string fallback) =>
        string.IsNullOrEmpty(value) ? fallback : value;
}
