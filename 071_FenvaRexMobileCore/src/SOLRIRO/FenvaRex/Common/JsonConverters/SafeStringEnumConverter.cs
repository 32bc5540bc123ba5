/*
 * String enum converter that returns a configured fallback when a JSON value cannot be read as the
 * target enum, instead of throwing.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SOLRIRO.FenvaRex.Common.JsonConverters
{
    public class SafeStringEnumConverter : StringEnumConverter
    {
        public SafeStringEnumConverter(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        public object DefaultValue { get; }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (JsonSerializationException)
            {
                // Only JsonSerializationException is caught, so other exceptions still propagate.
                // The fallback is returned exactly as it was given.
                return DefaultValue;
            }
        }
    }
}
