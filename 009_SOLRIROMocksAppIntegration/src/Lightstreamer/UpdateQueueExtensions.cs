/*
 * Turns a mock action's JSON content into an item update for a queue callback. Each
 * space-separated name in the schema is looked up in the JSON object, and the values, in schema
 * order, go out with the mocked data file name.
 */
using System;
using System.Globalization;
using System.Linq;
using com.lightstreamer.client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRIRO.FenvaRex.Mocks.Common.Models;

namespace SOLRIRO.Mocks.AppIntegration.Lightstreamer
{
    public static class UpdateQueueExtensions
    {
        public static void InvokeIfNotNull(this Action<ItemUpdate> queueUpdate, string mapperSchema, ActionDetails actionDetails)
        {
            // Nothing is sent when there is no callback or the content is null or blank.
            if (queueUpdate == null || string.IsNullOrWhiteSpace(actionDetails?.Content))
            {
                return;
            }

            // DateParseHandling.None keeps date-like strings as written instead of turning them
            // into DateTime values.
            var content = JsonConvert.DeserializeObject<JObject>(actionDetails.Content, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            var fields = mapperSchema.Split(' ');
            // Case-insensitive lookup. A missing, null or non-scalar field becomes "", so schema
            // "Bid Ask" over {"bid":1.5} gives ["1.5", ""], formatted with the invariant culture.
            var values = fields.Select(field => content.GetValue(field, StringComparison.OrdinalIgnoreCase) is JValue { Value: not null } value
                ? Convert.ToString(value.Value, CultureInfo.InvariantCulture)
                : "").ToArray();
            queueUpdate(new UpdateInfoMock(actionDetails.MockedDataFileName, fields, values));
        }
    }
}
