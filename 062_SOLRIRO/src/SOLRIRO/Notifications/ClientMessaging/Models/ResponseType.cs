using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SOLRIRO.Notifications.ClientMessaging.Models
{
    /// <summary>
    /// The <see cref="ResponseType"/> enumerates the different inputs a user can do on a message for the proper handling
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ResponseType
    {
        /// <summary>
        /// A message with no response from user should be not responsible, have an 'OK' button to display next message
        /// </summary>
        None,

        /// <summary>
        /// A message with <see cref="Radio"/> response should present options to choose
        /// </summary>
        Radio,

        /// <summary>
        /// A message with <see cref="Text"/> response should have a fill-in input or send comment option to display textbox
        /// </summary>
        Text,
    }
}
