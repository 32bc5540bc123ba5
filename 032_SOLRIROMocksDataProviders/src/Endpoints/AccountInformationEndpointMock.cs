/*
 * Implements the account information endpoint by asking a mock server for each response. Every
 * method ignores its arguments and calls GetResponseAsync with only the token. The base then uses
 * the calling method's name as the endpoint name and looks up a default response file through
 * AccountInformationDataProvider.GetFileName. Only GetClientAndTradingAccount has a mapped file,
 * "cfd.json"; every other method passes a null file name to the server.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class AccountInformationEndpointMock : EndpointMockBase, IAccountInformationEndpoint
    {
        /// <summary>
        /// The provider is built with mocks off because only its GetFileName table is used here;
        /// the method group keeps that instance alive. Creating it still runs the static
        /// constructor of MockedDataProvider&lt;string, IAccountInformationEndpoint&gt; once, which
        /// builds its own mock server endpoint from new RestApiSettings.
        /// </summary>
        public AccountInformationEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new AccountInformationDataProvider(false).GetFileName)
        {
        }

        /// <summary>
        /// Evaluates to "IAccountInformationEndpoint", the same text the data provider sends as
        /// typeof(TApiService).Name, so both sides name the service the same way.
        /// </summary>
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IAccountInformationEndpoint);
        }

        /// <summary>
        /// The endpoint name "GetClientAndTradingAccount" matches the provider key, so this call
        /// gets "cfd.json" as its default file.
        /// </summary>
        public Task<AccountInformationResponseDTO> GetClientAndTradingAccount(CancellationToken ct = default) => GetResponseAsync<AccountInformationResponseDTO>(ct);

        public Task<ApiUsernameResponseDTO> GetUsername(ApiUsernameRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiUsernameResponseDTO>(ct);

        /// <summary>
        /// The account id is not forwarded, so the boolean comes only from the mock server's
        /// response for "GetChartingEnabled".
        /// </summary>
        public Task<bool> GetChartingEnabled(int clientAccountId, CancellationToken ct = default) => GetResponseAsync<bool>(ct);

        public Task<ApiGetWallItemsForUsersResponseDTO> GetWallItemsForUsers(ApiGetWallItemsForUsersRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiGetWallItemsForUsersResponseDTO>(ct);

        public Task<ApiGetWallSubItemsResponseDTO> GetWallSubitems(ApiGetWallSubItemsRequestDTO reqestDTO, CancellationToken ct = default) => GetResponseAsync<ApiGetWallSubItemsResponseDTO>(ct);

        public Task<ApiListFollowedUsersResponseDTO> GetFollowed(string screenNames, CancellationToken ct = default) => GetResponseAsync<ApiListFollowedUsersResponseDTO>(ct);

        public Task<ApiListFollowingUsersResponseDTO> GetFollowers(string screenNames, CancellationToken ct = default) => GetResponseAsync<ApiListFollowingUsersResponseDTO>(ct);

        public Task<ApiListTopHoldersForMarketsResponseDTO> GetListTopHoldersForMarkets(ApiGetListTopHoldersForMarketsRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiListTopHoldersForMarketsResponseDTO>(ct);

        public Task<ApiSaveAccountInformationResponseDTO> SaveAccountInformation(ApiSaveAccountInformationRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiSaveAccountInformationResponseDTO>(ct);

        public Task<ApiTraderSearchResponseDTO> Search(ApiSearchRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiTraderSearchResponseDTO>(ct);

        public Task<ApiGetMultipleUsersDetailsResponseDTO> GetMultipleUsersDetailsByScreenNames(string[] screenNames, CancellationToken ct = default) => GetResponseAsync<ApiGetMultipleUsersDetailsResponseDTO>(ct);

        public Task<ApiGetMultipleUsersDetailsResponseDTO> GetMultipleUsersDetailsByFacebookIds(int[] facebookIds, CancellationToken ct = default) => GetResponseAsync<ApiGetMultipleUsersDetailsResponseDTO>(ct);

        public Task<ApiGetMultipleUsersDetailsResponseDTO> GetMultipleUsersDetailsByClientAccountIds(int[] clientAccountIds, CancellationToken ct = default) => GetResponseAsync<ApiGetMultipleUsersDetailsResponseDTO>(ct);

        public Task<ApiGetCommunityActionsResponseDTO> GetSocialActions(ApiGetSocialActionsRequestDTO requestDTO, CancellationToken ct = default) => GetResponseAsync<ApiGetCommunityActionsResponseDTO>(ct);
    }
}
