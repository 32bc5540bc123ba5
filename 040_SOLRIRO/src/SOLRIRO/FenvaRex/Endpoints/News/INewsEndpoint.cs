/*
 * Declares the news API as a Refit interface in which each method is a GET on a fixed path.
 * Parameters that do not appear in the path are sent as query string values, and the
 * CancellationToken only cancels the call.
 */
namespace SOLRIRO.FenvaRex.Endpoints.News {
    using Refit;
    using SOLRIRO.FenvaRex.Endpoints.News.DTO.Response;
    
    
    public interface INewsEndpoint {
        
        [Get("/tradingapi/news/newsheadlines")]
        System.Threading.Tasks.Task<HeadlinesResponseDTO> GetHeadlines(string region, int cultureId, int maxResults, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken));
        
        [Get("/tradingapi/news/story")]
        System.Threading.Tasks.Task<StoryResponseDTO> GetStory(int storyId, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken));
        
        /// <summary>
        /// Only this method gives maxResults a default of 25; GetHeadlines has none, so callers
        /// must pass it there.
        /// </summary>
        [Get("/tradingapi/news/marketreportheadlines")]
        System.Threading.Tasks.Task<HeadlinesResponseDTO> GetMarketReportHeadlines(int marketId, int cultureId, int maxResults = 25, System.Threading.CancellationToken ct = default(System.Threading.CancellationToken));
    }
}
