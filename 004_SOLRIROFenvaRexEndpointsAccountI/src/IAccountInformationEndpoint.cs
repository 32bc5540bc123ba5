/*
 * Refit interface for the account, user and social endpoints of the trading API. Refit builds the
 * implementation at runtime. Each attribute supplies the HTTP verb and route. Results are
 * deserialized from the response body into the declared DTO or primitive type. Every method takes
 * an optional CancellationToken, which cancels the request rather than being sent to the server.
 */
using Refit;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation
{
    public interface IAccountInformationEndpoint
    {
        [Get("/tradingapi/v2/UserAccount/ClientAndTradingAccount")]
        Task<AccountInformationResponseDTO> GetClientAndTradingAccount(CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// For a GET call, Refit flattens the request DTO into query parameters named by its
        /// AliasAs attributes, for example sessionId and clientAccountId.
        /// </summary>
        [Get("/tradingapi/UserAccount/username")]
        Task<ApiUsernameResponseDTO> GetUsername(ApiUsernameRequestDTO requestDTO,
            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The route placeholder is filled from the parameter with the same name. Calling it with
        /// 42 requests /tradingapi/UserAccount/42/chartingEnabled.
        /// </summary>
        [Get("/tradingapi/UserAccount/{clientAccountId}/chartingEnabled")]
        Task<bool> GetChartingEnabled(int clientAccountId, CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/useraccount/getwallitemsforusers")]
        Task<ApiGetWallItemsForUsersResponseDTO> GetWallItemsForUsers(ApiGetWallItemsForUsersRequestDTO requestDTO,
            CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/useraccount/getwallsubitems")]
        Task<ApiGetWallSubItemsResponseDTO> GetWallSubitems(ApiGetWallSubItemsRequestDTO reqestDTO,
            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The whole string is sent as one screenNames query value. Any splitting of a list is left
        /// to the caller's format.
        /// </summary>
        [Get("/tradingapi/useraccount/followed")]
        Task<ApiListFollowedUsersResponseDTO> GetFollowed(string screenNames,
            CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/useraccount/followers")]
        Task<ApiListFollowingUsersResponseDTO> GetFollowers(string screenNames,
            CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/useraccount/gettopholdersformarkets")]
        Task<ApiListTopHoldersForMarketsResponseDTO> GetListTopHoldersForMarkets(
            ApiGetListTopHoldersForMarketsRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        [Post("/tradingapi/useraccount/save")]
        Task<ApiSaveAccountInformationResponseDTO> SaveAccountInformation(
            ApiSaveAccountInformationRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/useraccount/search")]
        Task<ApiTraderSearchResponseDTO> Search(ApiSearchRequestDTO requestDTO,
            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// CollectionFormat.Multi repeats the key for each array element. For example, ["a","b"]
        /// becomes screenNames=a&amp;screenNames=b.
        /// </summary>
        [Get("/tradingapi/useraccount/getusersbyscreennames")]
        Task<ApiGetMultipleUsersDetailsResponseDTO> GetMultipleUsersDetailsByScreenNames(
            [Query(CollectionFormat.Multi)] string[] screenNames,
            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This uses the same repeated-key encoding as the screen-name lookup, such as
        /// facebookIds=1&amp;facebookIds=2.
        /// </summary>
        [Get("/tradingapi/useraccount/getusersbyfacebookids")]
        Task<ApiGetMultipleUsersDetailsResponseDTO> GetMultipleUsersDetailsByFacebookIds(
            [Query(CollectionFormat.Multi)] int[] facebookIds,
            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The three lookups return the same response type. Only the key used to select users
        /// differs.
        /// </summary>
        [Get("/tradingapi/useraccount/getusersbyclientaccountids")]
        Task<ApiGetMultipleUsersDetailsResponseDTO> GetMultipleUsersDetailsByClientAccountIds(
            [Query(CollectionFormat.Multi)] int[] clientAccountIds,
            CancellationToken ct = default(CancellationToken));

        [Get("/tradingapi/useraccount/getsocialactions")]
        Task<ApiGetCommunityActionsResponseDTO> GetSocialActions(ApiGetSocialActionsRequestDTO requestDTO,
            CancellationToken ct = default(CancellationToken));
    }
}
