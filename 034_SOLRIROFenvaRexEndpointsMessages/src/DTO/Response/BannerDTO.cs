/*
 * Describes one banner for serialization, with display text, a name, separate desktop and mobile
 * links, and an integer order.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class BannerDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Link { get; set; }

        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public string MobileLink { get; set; }
    }
}
