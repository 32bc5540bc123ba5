using System;
using System.Linq;

namespace FenvaRex.Domain.Extensions.EnumExtensions;

public static class EnumExtensions
{
    public static bool IsOneOf<T>(this T value, params T[] values) where T : struct, Enum => values.Contains(value);

    public static bool IsNoneOf<T>(this T value, params T[] values) where T : struct, Enum => !values.Contains(value);

    /// <summary>The member's number as text (e.g. for URL and chart method parameters).</summary>
    public static string GetIntValue(this Enum value) => value.ToString("D");
}
