using System.Threading;
using System.Threading.Tasks;

using Refit;

using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request;

namespace SOLRIRO.FenvaRex.Endpoints.Messages
{
    public interface IMessagesEndpoint
    {
        /// <summary>
        /// Reads client application message translated to specific language 
        /// </summary>
        /// <param name="requestDTO">Translation required technical and user info</param>
        [Get("/tradingapi/message/translation")]
        Task<ApiClientApplicationMessageTranslationResponseDTO> GetClientApplicationMessageTranslation(TranslationRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Reads client application message translated to specific language 
        /// </summary>
        /// <param name="requestDTO">Translation required technical and user info</param>
        [Post("/tradingapi/message/translationWithInterestingItems")]
        Task<ApiClientApplicationMessageTranslationResponseDTO> GetClientApplicationMessageTranslationWithInterestingItems(ApiClientApplicationMessageTranslationRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Queries the lookup domain by entity name and returns all related values by specific language 
        /// </summary>
        /// <param name="requestDTO">Entity name and culture</param>
        [Get("/tradingapi/message/lookup")]
        Task<ApiLookupResponseDTO> GetSystemLookup(ApiLookupRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Queries client communication message
        /// </summary>
        /// <param name="clientAccountId">Client account id</param>
        /// <param name="cultureId">Culture id</param>
        [Get("/tradingapi/v2/message/ClientCommunicationMessages")]
        Task<ApiClientCommunicationResponseDTO> GetClientCommunicationMessages(int clientAccountId, int cultureId, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Updates client communication message
        /// </summary>
        /// <param name="requestDTO">Request DTO</param>
        [Post("/tradingapi/v2/message/ClientCommunicationMessageResponse")]
        Task<ApiClientCommunicationUpdateResponseDTO> ClientCommunicationMessageUpdate(ApiClientCommunicationUpdateRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Queries the message popup
        /// </summary>
        /// <param name="requestDTO">Language and clientAccountId</param>
        [Get("/tradingapi/message/popup")]
        Task<GetMessagePopupResponseDTO> GetMessagePopup(MessagePopupRequestDTO requestDTO, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Queries banners for a specified CultureId
        /// </summary>
        /// <param name="cultureId">Culture id</param>
        /// <param name="clientAccountId">Client account id</param>
        [Get("/tradingapi/message/banners")]
        Task<BannersDTO> GetBanners(int cultureId, int clientAccountId, CancellationToken ct = default(CancellationToken));
    }
}
