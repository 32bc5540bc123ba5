using SOLRIRO.FenvaRex.Endpoints.Messages.DTO;

namespace SOLRIRO.Notifications.ClientMessaging.Models
{
    /// <summary>
    /// Class that references a full client message object deserialized from a <see cref="ClientCommunicationMessageDTO"/>
    /// </summary>
    public class ClientMessage
    {
        public ClientMessage(int id, string headline, Message message, bool isMandatory)
        {
            Id = id;
            Headline = headline;
            Message = message;
            IsMandatory = isMandatory;
        }

        /// <summary>
        /// Gets the id of the message
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Gets the headline of the main message
        /// </summary>
        public string Headline { get; }

        /// <summary>
        /// Gets a <see cref="Message"/> object with the info of the message, including the options the client can choose via radioboxes
        /// </summary>
        public Message Message { get; }

        /// <summary>
        /// Gets whether this message is mandatory
        /// </summary>
        public bool IsMandatory { get; }
    }
}
