/*
 * Parses a string into enum T ignoring case, giving null and false when parsing fails.
 */
using System;

namespace FenvaRex.Domain.Extensions
{
    public static class StringExtensions
    {
        public static bool TryParseEnum<T>(this string value, out T? result) where T : struct, Enum
        {
            result = Enum.TryParse(value, true, out T parsed) ? parsed : null;
            return result.HasValue;
        }
    }
}
