using Newtonsoft.Json;
using System.Collections.Generic;

namespace SOLRIRO.Notifications.ClientMessaging.Models
{
    /// <summary>
    /// Class that references a client message to be shown in the carousel
    /// </summary>
    public class Message
    {
        [JsonConstructor]
        public Message(ResponseType responseType, List<string> responses, string content)
        {
            ResponseType = responseType;
            Responses = responses;
            Content = content;
        }

        /// <summary>
        /// Gets the <see cref="ResponseType"/> for this message, which can be none, radio or text
        /// </summary>
        [JsonProperty("response_type")]
        public ResponseType ResponseType { get; }

        /// <summary>
        /// Gets the list of options available to be shown
        /// </summary>
        public List<string> Responses { get; }

        /// <summary>
        /// Gets the content of the message or question to be shown
        /// </summary>
        public string Content { get; }
    }
}
