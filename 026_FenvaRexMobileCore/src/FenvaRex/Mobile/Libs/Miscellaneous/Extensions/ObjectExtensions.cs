/*
 * Null test for reference types that uses reference comparison, ignoring any overloaded ==
 * operator.
 */
namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions
{
    public static class ObjectExtensions
    {
        public static bool IsNull<T>(this T value) where T : class => value == null;
    }
}
