/*
 * Response wrapper holding the headline list returned by both GetHeadlines and
 * GetMarketReportHeadlines.
 */
namespace SOLRIRO.FenvaRex.Endpoints.News.DTO.Response {
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    [DataContract()]
    public class HeadlinesResponseDTO {
        
        /// <summary>
        /// Null until assigned, so it stays null if the payload has no headlines member.
        /// </summary>
        private System.Collections.Generic.List<HeadlineDTO> _Headlines;
        
        [DataMember()]
        public System.Collections.Generic.List<HeadlineDTO> Headlines {
            get {
                return this._Headlines;
            }
            set {
                this._Headlines = value;
            }
        }
    }
}
