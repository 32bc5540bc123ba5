/*
 * Describes one lookup entry for serialization, with an id, a description, a sort position, active
 * and allowed flags, and optional translated text.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO
{
    [DataContract]
    public class ApiLookupDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Nullable, so an entry can have no translation text id.
        /// </summary>
        [DataMember]
        public int? TranslationTextId { get; set; }

        [DataMember]
        public string TranslationText { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsAllowed { get; set; }
    }
}
