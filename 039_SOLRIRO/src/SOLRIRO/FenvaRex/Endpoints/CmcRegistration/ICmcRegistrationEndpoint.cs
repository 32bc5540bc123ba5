/*
 * Declares the two Refit POST calls that register and unregister a recipient, each reading the
 * reply as ApiErrorResponseDTO.
 */
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.CmcRegistration.DTO;
using Refit;
using System.Threading;

namespace SOLRIRO.FenvaRex.Endpoints.CmcRegistration
{
    public interface ICmcRegistrationEndpoint
    {
        /// <summary>
        /// The DTO is serialized as the request body; omitting the token means the call cannot be
        /// cancelled.
        /// </summary>
        [Post("/Recipient/Register")]
        Task<ApiErrorResponseDTO> RegisterClient([Body] CmcRegistrationRequestDTO registrationRequest, CancellationToken ct = default);

        [Post("/Recipient/UnRegister")]
        Task<ApiErrorResponseDTO> UnregisterClient([Body] CmcUnregistrationRequestDTO unregistrationRequest, CancellationToken ct = default);
    }
}
