using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.DTO.Request;
using SOLRIRO.FenvaRex.Core.DTO.Response;

namespace SOLRIRO.FenvaRex.Core.Services.Interfaces;

/// <summary>Signs the user on and off, checks the current sign-on and changes the password.</summary>
public interface IAuthenticationService
{
    Task<ApiLogOnResponseDTO> LogOnAsync(ApiLogOnRequestDTO request);

    Task<ApiLogOnResponseDTO> LogOnAsync(ApiLogOnRequestDTO request, CancellationToken token);

    Task<ApiLogOnResponseDTO> VerifyLogonAsync();

    Task<ApiLogOffResponseDTO> LogOffAsync(ApiLogOffRequestDTO request, CancellationToken cancellationToken);

    Task<ApiChangePasswordResponseDTO> ChangePasswordAsync(ApiChangePasswordRequestDTO request, CancellationToken cancellationToken);
}
