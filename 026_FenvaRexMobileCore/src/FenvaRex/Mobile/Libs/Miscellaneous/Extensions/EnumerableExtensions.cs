/*
 * Runs an action on each item of any sequence, in enumeration order, right away.
 */
namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
