// Stands in for the sign-in service's contract, which no part of the first commit holds (sign-in is not rebuilt; the host's
// `signin` starts the session): the interface and its request/response DTOs with just what 032's AuthenticationServiceMock and
// AuthenticationDataProvider name. The DTOs carry no fields, as no code reads or writes any.
using SOLRIRO.FenvaRex.Core.DTO.Request;
using SOLRIRO.FenvaRex.Core.DTO.Response;

namespace SOLRIRO.FenvaRex.Core.Services.Interfaces
{
    public interface IAuthenticationService
    {
        Task<ApiChangePasswordResponseDTO> ChangePasswordAsync(ApiChangePasswordRequestDTO request, CancellationToken cancellationToken);
        Task<ApiLogOffResponseDTO> LogOffAsync(ApiLogOffRequestDTO request, CancellationToken cancellationToken);
        Task<ApiLogOnResponseDTO> LogOnAsync(ApiLogOnRequestDTO request);
        Task<ApiLogOnResponseDTO> LogOnAsync(ApiLogOnRequestDTO request, CancellationToken token);
        Task<ApiLogOnResponseDTO> VerifyLogonAsync();
    }
}

namespace SOLRIRO.FenvaRex.Core.DTO.Request
{
    public class ApiChangePasswordRequestDTO { }
    public class ApiLogOffRequestDTO { }
    public class ApiLogOnRequestDTO { }
}

namespace SOLRIRO.FenvaRex.Core.DTO.Response
{
    public class ApiChangePasswordResponseDTO { }
    public class ApiLogOffResponseDTO { }
    public class ApiLogOnResponseDTO { }
}
