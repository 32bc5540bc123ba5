namespace SOLRIRO.FenvaRex.Endpoints.Market;

using Refit;
using System.Threading;
using System.Threading.Tasks;
using global::SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using global::SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using global::SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request;

public interface IMarketEndpoint
{
    /// <summary>
    /// To get full lists of all price tickers related to market
    /// </summary>
    [Get("/tradingapi/v2/market/fullsearchwithtags")]
    Task<FullMarketInformationSearchWithTagsResponseDTO> FullSearchWithTags(
        FullSearchWithTagsRequestDTO requestDTO,
        CancellationToken ct = default);

    /// <summary>
    /// To retrieve detailed information about a market
    /// </summary>
    [Get("/tradingapi/v2/market/{marketId}/information")]
    Task<GetMarketInformationResponseDTO> GetMarketInformation(
        int clientAccountId,
        string marketId,
            CancellationToken ct = default);

    /// <summary>
    /// Same as v2/market/{marketId}/information but returns all available properties, not just the most commonly used ones.
    /// </summary>
    [Get("/tradingapi/v2/market/{marketId}/informationextended")]
    Task<global::SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response.ApiGetMarketInformationExtendedResponseDTO> GetMarketInformationExtended(
        int clientAccountId,
        string marketId,
            CancellationToken ct = default);

    /// <summary>
    /// To retrieve detailed information about one or more markets
    /// </summary>
    [Post("/tradingapi/v2/market/information")]
    Task<ListMarketInformationResponseDTO> ListMarketInformation(
        ListMarketInformationRequestDTO requestDTO,
            CancellationToken ct = default);

    /// <summary>
    /// To get detailed information about a market you have searched
    /// </summary>
    [Get("/tradingapi/market/informationsearch")]
    Task<ListMarketInformationSearchResponseDTO> ListMarketInformationSearch(
        ListMarketSearchRequestDTO requestDTO,
        CancellationToken ct = default);

    /// <summary>
    /// To search for GIs, using the market name, epic, underlying RIC, source RIC, or ISIN
    /// </summary>
    [Get("/tradingapi/market/search")]
    Task<ListMarketSearchResponseDTO> ListMarketSearch(
        ListMarketSearchRequestDTO requestDTO,
        CancellationToken ct = default);

    /// <summary>
    /// To get a list of GIs, using a search pattern
    /// 
    /// Use searchpages to count all the available GIs and divide into chunks of results, using PageSize and PageNumber
    /// </summary>
    [Get("/tradingapi/market/searchpages")]
    Task<global::SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response.ListMarketSearchPaginatedResponseDTO> ListMarketSearchPaginated(
        ListMarketSearchPaginatedRequestDTO requestDTO,
        CancellationToken ct = default);

    /// <summary>
    /// Updates a market's global default settings
    /// </summary>
    /// <remarks>
    /// Note this doesn't change client specific settings
    /// 
    /// You can check the result to see what changes were saved, and compare it to the input
    /// </remarks>
    [Post("/tradingapi/market/information/save")]
    Task<ApiSaveMarketInformationResponseDTO> SaveMarketInformation(
        [Body] SaveMarketInformationRequestDTO requestDTO,
        CancellationToken ct = default);

    /// <summary>
    /// To get a list of markets using a search pattern and a number of tags
    /// </summary>
    [Get("/tradingapi/market/searchwithtags")]
    Task<MarketInformationSearchWithTagsResponseDTO> SearchWithTags(
        SearchWithTagsRequestDTO requestDTO,
        CancellationToken ct = default);
    
    /// <summary>
    /// Return a list of all tag groups associated with markets
    /// </summary>
    [Get("/tradingapi/v2/market/taglookup")]
    Task<MarketInformationTagLookupResponseDTO> TagLookup(
        int clientAccountId,
        CancellationToken ct = default);

    /// <summary>
    /// Return the FX market IDs that the given trading account can request FX rates for.
    /// </summary>
    [Get("/tradingapi/v2/market/conversionratefxmarkets")]
    Task<ConversionRateFxMarketsListDTO> GetConversionRateFxMarkets(
        int clientAccountId,
        CancellationToken ct = default);

    /// <summary>
    /// Get knockout min distance for given market id
    /// </summary>
    [Get("/tradingapi/market/{marketId}/knockout/mindistance")]
    Task<ApiMarketKnockoutMinDistanceDTO> GetKnockoutMinDistance(
        string marketId,
        CancellationToken ct = default);
}
