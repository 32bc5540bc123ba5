/*
 * Membership tests over enum values, plus the numeric text of an enum value.
 */
using System;
using System.Linq;

namespace FenvaRex.Domain.Extensions.EnumExtensions
{
    public static class EnumExtensions
    {
        public static bool IsOneOf<T>(this T value, params T[] values) where T : struct, Enum => values.Contains(value);

        public static bool IsNoneOf<T>(this T value, params T[] values) where T : struct, Enum => !values.Contains(value);

        /// <summary>
        /// The "D" format gives the underlying integer as text, e.g. a member with value 3 yields
        /// "3".
        /// </summary>
        public static string GetIntValue(this Enum value) => value.ToString("D");
    }
}
