/*
 * Data contract for one news headline, holding its story id, headline text and publish date as
 * plain fields behind DataMember properties.
 */
namespace SOLRIRO.FenvaRex.Endpoints.News.DTO.Response {
    using System.Runtime.Serialization;
    
    [DataContract()]
    public class HeadlineDTO {
        
        /// <summary>
        /// Same int type that GetStory takes as storyId.
        /// </summary>
        private int _StoryId;
        
        private string _Headline;
        
        /// <summary>
        /// Stays DateTime.MinValue if the payload gives no publish date, since a DateTime field
        /// cannot be null.
        /// </summary>
        private System.DateTime _PublishDate;
        
        [DataMember()]
        public int StoryId {
            get {
                return this._StoryId;
            }
            set {
                this._StoryId = value;
            }
        }
        
        [DataMember()]
        public string Headline {
            get {
                return this._Headline;
            }
            set {
                this._Headline = value;
            }
        }
        
        [DataMember()]
        public System.DateTime PublishDate {
            get {
                return this._PublishDate;
            }
            set {
                this._PublishDate = value;
            }
        }
    }
}
