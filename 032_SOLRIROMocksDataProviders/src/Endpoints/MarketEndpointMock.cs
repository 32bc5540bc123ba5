/*
 * Mocks the market endpoint by routing each method to the mock server under the service name
 * "IMarketEndpoint". Each method drops its arguments and passes only the token, so the calling
 * method's name becomes the endpoint name. MarketsDataProvider.GetFileName supplies "markets.json"
 * as the default file for FullSearchWithTags, ListMarketInformation and TagLookup, and null for
 * the rest.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Market;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class MarketEndpointMock : EndpointMockBase, IMarketEndpoint
    {
        /// <summary>
        /// Creating MarketsDataProvider with mocks off runs its generic base's static constructor
        /// once, which also builds a separate mock server endpoint.
        /// </summary>
        public MarketEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new MarketsDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IMarketEndpoint);
        }

        /// <summary>
        /// The search text, tags and paging in requestDTO are not forwarded, so every search
        /// returns the same canned file whatever the query.
        /// </summary>
        public Task<FullMarketInformationSearchWithTagsResponseDTO> FullSearchWithTags(FullSearchWithTagsRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<FullMarketInformationSearchWithTagsResponseDTO>(ct);

        /// <summary>
        /// The market id and account id are dropped. With no mapped file, the default file name is
        /// null here and in GetMarketInformationExtended.
        /// </summary>
        public Task<GetMarketInformationResponseDTO> GetMarketInformation(int clientAccountId, string marketId, CancellationToken ct = default) => GetResponseAsync<GetMarketInformationResponseDTO>(ct);

        public Task<ApiGetMarketInformationExtendedResponseDTO> GetMarketInformationExtended(int clientAccountId, string marketId, CancellationToken ct = default) => GetResponseAsync<ApiGetMarketInformationExtendedResponseDTO>(ct);

        public Task<ListMarketInformationResponseDTO> ListMarketInformation(ListMarketInformationRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ListMarketInformationResponseDTO>(ct);

        public Task<ListMarketInformationSearchResponseDTO> ListMarketInformationSearch(ListMarketSearchRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ListMarketInformationSearchResponseDTO>(ct);

        public Task<ListMarketSearchResponseDTO> ListMarketSearch(ListMarketSearchRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ListMarketSearchResponseDTO>(ct);

        /// <summary>
        /// Paging values are ignored, so each page request gets the same response.
        /// </summary>
        public Task<ListMarketSearchPaginatedResponseDTO> ListMarketSearchPaginated(ListMarketSearchPaginatedRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ListMarketSearchPaginatedResponseDTO>(ct);

        public Task<ApiSaveMarketInformationResponseDTO> SaveMarketInformation(SaveMarketInformationRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiSaveMarketInformationResponseDTO>(ct);

        public Task<MarketInformationSearchWithTagsResponseDTO> SearchWithTags(SearchWithTagsRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<MarketInformationSearchWithTagsResponseDTO>(ct);

        /// <summary>
        /// TagLookup shares "markets.json" as its default file with FullSearchWithTags and
        /// ListMarketInformation.
        /// </summary>
        public Task<MarketInformationTagLookupResponseDTO> TagLookup(int clientAccountId, CancellationToken ct = default) => GetResponseAsync<MarketInformationTagLookupResponseDTO>(ct);

        public Task<ConversionRateFxMarketsListDTO> GetConversionRateFxMarkets(int clientAccountId, CancellationToken ct = default) => GetResponseAsync<ConversionRateFxMarketsListDTO>(ct);

        public Task<ApiMarketKnockoutMinDistanceDTO> GetKnockoutMinDistance(string marketId, CancellationToken ct = default) => GetResponseAsync<ApiMarketKnockoutMinDistanceDTO>(ct);
    }
}
