/*
 * Gives nullable structs a TryGetValue pattern; when there is no value, value is the type's
 * default.
 */
namespace FenvaRex.Mobile.Utilities
{
    public static class NullableExtensions
    {
        public static bool TryGetValue<T>(this T? nullable, out T value) where T : struct
        {
            value = nullable.GetValueOrDefault();
            return nullable.HasValue;
        }
    }
}
