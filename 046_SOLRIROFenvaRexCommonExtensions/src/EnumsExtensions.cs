/*
 * Reads the Description attribute on an enumeration value's field, falling back to the member name
 * or a default text, and fetches the first attribute of a requested kind.
 */
using System;
using System.ComponentModel;

namespace SOLRIRO.FenvaRex.Common.Extensions
{
    public static class EnumsExtensions
    {
        public static string GetDescription<T>(this T source, string defaultDescription = "")
        {
            // Null sources and values without a matching named field return defaultDescription.
            if ((source?.GetType().GetField(source.ToString())?.GetCustomAttributes(typeof(DescriptionAttribute), false) is not DescriptionAttribute[] fi)) { return defaultDescription; }

            // A named member without a description yields its name.
            if (fi.Length == 0) { return source.ToString(); }

            return fi[0]?.Description;
        }

        public static T? GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
        {
            var type = enumVal.GetType();
            // Expects the value to be a named member.
            var memInfo = type.GetMember(enumVal.ToString())[0];
            var attributes = memInfo.GetCustomAttributes(typeof(T), false);
            return attributes.Length <= 0 ? null : (T)attributes[0];
        }
    }
}
