using System;

namespace FenvaRex.Domain.Extensions
{
    public static class StringExtensions
    {
        /// <summary>Parses a member name (any case) or number of <typeparamref name="T" />; null when it is none.</summary>
        public static bool TryParseEnum<T>(this string value, out T? result) where T : struct, Enum
        {
            result = Enum.TryParse(value, true, out T parsed) ? parsed : null;
            return result.HasValue;
        }
    }
}
