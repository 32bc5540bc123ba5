/*
 * Json.NET converter between DateTime and a timestamp object whose Seconds and Nanos fields count
 * from the Unix epoch. When reading, it also accepts JSON dates and date strings, and each of
 * these is returned as UTC. Writing emits the object form for a DateTime and null for anything
 * else.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SOLRIRO.FenvaRex.Common.JsonConverters
{
    public class ApiTimestampToDateTimeConverter : JsonConverter
    {
        /// <summary>
        /// One tick is 100 nanoseconds, so nanos are divided by this on read and ticks are
        /// multiplied by it on write. Any precision finer than 100 ns is lost.
        /// </summary>
        private const long TicksPerNano = 100;

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(DateTime) || objectType == typeof(DateTime?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    // Null gives null for a nullable target and DateTime.MinValue for a
                    // non-nullable one.
                    return objectType == typeof(DateTime?) ? null : default(DateTime);
                case JTokenType.Date:
                    return DateTime.SpecifyKind(token.Value<DateTime>().ToUniversalTime(), DateTimeKind.Utc);
                case JTokenType.String:
                    // A string with no offset is taken as UTC, and a string with an offset is
                    // converted to UTC.
                    return DateTime.Parse(token.Value<string>(), CultureInfo.InvariantCulture,
                        DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                case JTokenType.Object:
                    var seconds = GetNumber(token, "Seconds");
                    var nanos = GetNumber(token, "Nanos");
                    // A missing field counts as 0. Seconds 90 with Nanos 500000000 gives 90.5
                    // seconds after the epoch.
                    return DateTime.UnixEpoch.AddSeconds(seconds).AddTicks(nanos / TicksPerNano);
                default:
                    throw new JsonSerializationException($"Unexpected token {token.Type} for a timestamp.");
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is not DateTime dateTime)
            {
                writer.WriteNull();
                return;
            }

            // Ticks since the epoch are split into whole seconds and a remainder. For example,
            // 1.25 seconds is 12,500,000 ticks, which is written as Seconds 1 and Nanos 250000000.
            var ticks = dateTime.ToUniversalTime().Ticks - DateTime.UnixEpoch.Ticks;
            writer.WriteStartObject();
            writer.WritePropertyName("Seconds");
            writer.WriteValue(Math.DivRem(ticks, TimeSpan.TicksPerSecond, out var rest));
            writer.WritePropertyName("Nanos");
            writer.WriteValue(rest * TicksPerNano);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Names match case-insensitively and a missing field reads as 0. The cast relies on the
        /// caller having already checked for an object token.
        /// </summary>
        private static long GetNumber(JToken token, string name) =>
            ((JObject)token).GetValue(name, StringComparison.OrdinalIgnoreCase)?.Value<long>() ?? 0;
    }
}
