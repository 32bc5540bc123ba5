/*
 * Base for the field maps. A subclass supplies an ordered dictionary from field name to a setter,
 * and the schema is those names joined by spaces. The static helpers turn raw field values, mostly
 * strings, into typed values with invariant culture. The Nullable variants turn null, empty or
 * unparseable input into null, while the plain ones return a default or throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums.Extensions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Abstractions
{
    public abstract class MapBase<T>: IMap<T> where T : class, new()
    {
        public abstract Dictionary<string, Action<T, object>> Map { get; }

        /// <summary>
        /// For example, keys MarketId and MarketName give "MarketId MarketName". The order must
        /// match the order setters are applied.
        /// </summary>
        public string Schema => string.Join(" ", Map.Keys);

        #region Conversion Helpers

        protected static int ToInt32(object value)
        {
            return Convert.ToInt32(value, NumberFormatInfo.InvariantInfo);
        }
        
        protected static Guid? ToNullableGuid(object value)
        {
            return Guid.TryParse(value?.ToString(), out Guid result) ? (Guid?)result : null;
        }
        
        protected static int? ToNullableInt32(object value)
        {
            if (value == null)
                return null;

            // A null or empty string gives null. A non-empty string goes through Convert, so "12"
            // gives 12 and "abc" throws FormatException.
            return value is string str
                ? (str.IsNullOrEmpty() 
                    ? (int?)null 
                    : ToInt32(str))
                : ToInt32(value);
        }

        protected static long ToInt64(object value)
        {
            return Convert.ToInt64(value, NumberFormatInfo.InvariantInfo);
        }

        protected static long? ToNullableInt64(object value)
        {
            if (value == null)
                return null;

            return value is string str
                ? (str.IsNullOrEmpty() 
                    ? (long?)null 
                    : ToInt64(str))
                : ToInt64(value);
        }

        protected static string ToString(object value)
        {
            return Convert.ToString(value);
        }

        protected static decimal ToDecimal(object value)
        {
            // Strings are parsed with NumberStyles.Any, so "1,234.5" gives 1234.5. An unparseable
            // string gives 0 rather than throwing. A null value reaches Convert.ToDecimal, which
            // returns 0 for null.
            var strVal = value as string;

            if (strVal != null)
            {
                return decimal.TryParse(strVal, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out decimal result)
                    ? result
                    : 0;
            }

            return Convert.ToDecimal(value, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Same string parsing as ToDecimal, but an unparseable string gives null instead of 0.
        /// </summary>
        protected static decimal? ToNullableDecimal(object value)
        {
            if (value == null)
                return null;

            var strVal = value as string;

            if (strVal != null)
            {
                if (decimal.TryParse(strVal, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out decimal result))
                    return result;

                return null;
            }

            return Convert.ToDecimal(value, NumberFormatInfo.InvariantInfo);
        }

        protected static Enums.DirectionType ToDirection(object value)
        {
            return value.ToString().ToDirectionType();
        }

        protected static bool ToBoolean(object value)
        {
            return Convert.ToBoolean(value);
        }

        protected static Enums.MktState ToMktState(object value)
        {
            return value.ToString().ToMktStateType();
        }

        /// <summary>
        /// Enum.Parse accepts a member name or a numeric string, is case-sensitive, and throws on
        /// null, empty or unknown names.
        /// </summary>
        protected static TEnum ToEnum<TEnum>(string value) where TEnum : Enum
        {
            return (TEnum) Enum.Parse(typeof(TEnum), value);
        }

        protected static TEnum? ToNullableEnum<TEnum>(string value) where TEnum : struct, Enum
        {
            return string.IsNullOrEmpty(value) 
                ? (TEnum?)null 
                : (TEnum?)Enum.Parse(typeof(TEnum), value);
        }

        /// <summary>
        /// Scans the members in declaration order and returns the first one whose EnumMember value
        /// equals the input exactly. If none matches, it returns default(T0), the zero value.
        /// </summary>
        protected static T0 ToEnumWithEnumMemberAttribute<T0>(string str)
        {
            var type = typeof(T0);

            foreach (var name in Enum.GetNames(type))
            {
                var enumMemberAttribute = type.GetField(name)
                    .GetCustomAttributes(typeof(EnumMemberAttribute), true)
                    .OfType<EnumMemberAttribute>()
                    .SingleOrDefault();

                if (enumMemberAttribute?.Value == str)
                {
                    return (T0) Enum.Parse(type, name);
                }
            }

            return default(T0);
        }

        protected static T0? ToNullableEnumWithEnumMemberAttribute<T0>(string str) where T0 : struct, Enum
        {
            return string.IsNullOrEmpty(str)
                ? (T0?) null
                : (T0?) ToEnumWithEnumMemberAttribute<T0>(str);
        }

        /// <summary>
        /// Takes the first run of digits as milliseconds since 1970-01-01, so
        /// "/date(1384254592000)/" adds 1384254592000 ms. The DateTime kind is Unspecified, and a
        /// string with no digits makes long.Parse throw.
        /// </summary>
        protected static DateTime ToDateTime(object value)
        {
            // Parse "/date(1384254592000)/"
            var valueString = GetMillisecondsValue(value);

            return new DateTime(1970, 1, 1).AddMilliseconds(long.Parse(valueString));
        }

        protected static TimeSpan? ToTimeSpan(object value)
        {
            // Parse "/date(1384254592000)/"
            var valueString = GetMillisecondsValue(value);

            // Unlike ToDateTime, a string with no digits gives null instead of throwing.
            return long.TryParse(valueString, out long result) ? TimeSpan.FromMilliseconds(result) : (TimeSpan?)null;
        }

        protected static DateTime? ToNullableDateTime(object value)
        {
            // Only non-empty strings are converted; any other type, or null, gives null.
            if (value is string date)
            {
                return string.IsNullOrEmpty(date) ? (DateTime?)null : ToDateTime(value);
            }

            return null;
        }

        protected static DateTime? ObjectToNullableUtcDateTime(object value)
        {
            // Any string DateTimeOffset can parse is accepted. Input with no offset is read as
            // local time before being converted to UTC.
            return value is string && DateTimeOffset.TryParse(value.ToString(), out DateTimeOffset result)
                ? result.UtcDateTime
                : (DateTime?)null;
        }

        private static string GetMillisecondsValue(object value)
        {
            // The cast throws for non-string input, so callers pass strings only.
            var match = new Regex(@"\d+").Match((string)value);
            return match.Value;
        }

        #endregion
    }
}
