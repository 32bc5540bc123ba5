/*
 * Parses a string into enum T by name, ignoring case; Enum.Parse throws for unknown names.
 */
namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions
{
    public static class StringExtensions
    {
        public static T ToEnum<T>(this string value) => (T)Enum.Parse(typeof(T), value, true);
    }
}
