/*
 * Body of one news story as returned by GetStory, carried both as plain text and as HTML.
 */
namespace SOLRIRO.FenvaRex.Endpoints.News.DTO.Response {
    using System.Runtime.Serialization;
    
    [DataContract()]
    public class StoryResponseDTO {
        
        /// <summary>
        /// The two strings are set independently: neither is derived from the other here, and
        /// either may be null.
        /// </summary>
        private string _Story;
        
        private string _StoryInHtml;
        
        [DataMember()]
        public string Story {
            get {
                return this._Story;
            }
            set {
                this._Story = value;
            }
        }
        
        [DataMember()]
        public string StoryInHtml {
            get {
                return this._StoryInHtml;
            }
            set {
                this._StoryInHtml = value;
            }
        }
    }
}
