/*
 * Stands in for the authentication service with explicit interface methods that each return a new,
 * default-constructed response DTO at once. None of them call GetResponseAsync, so neither the
 * mock server nor the "success.json" mapping from AuthenticationDataProvider is consulted. Request
 * contents and cancellation tokens have no effect.
 */
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.DTO.Request;
using SOLRIRO.FenvaRex.Core.DTO.Response;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class AuthenticationServiceMock : EndpointMockBase, IAuthenticationService
    {
        /// <summary>
        /// Building the data provider still runs its generic base's static constructor, which
        /// creates a mock server endpoint, although these methods never use one.
        /// </summary>
        public AuthenticationServiceMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new AuthenticationDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IAuthenticationService);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiChangePasswordResponseDTO> IAuthenticationService.ChangePasswordAsync(
            ApiChangePasswordRequestDTO request,
            CancellationToken cancellationToken)
        {
            return await Task.FromResult(new ApiChangePasswordResponseDTO());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiLogOffResponseDTO> IAuthenticationService.LogOffAsync(ApiLogOffRequestDTO request, CancellationToken cancellationToken)
        {
            return await Task.FromResult(new ApiLogOffResponseDTO());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiLogOnResponseDTO> IAuthenticationService.LogOnAsync(ApiLogOnRequestDTO request)
        {
            // Forwards to the token overload with a default token, so both overloads return the
            // same empty logon response.
            return await ((IAuthenticationService)this).LogOnAsync(request, default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiLogOnResponseDTO> IAuthenticationService.LogOnAsync(ApiLogOnRequestDTO request,
            CancellationToken token)
        {
            return await Task.FromResult(new ApiLogOnResponseDTO());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<ApiLogOnResponseDTO> IAuthenticationService.VerifyLogonAsync()
        {
            return await Task.FromResult(new ApiLogOnResponseDTO());
        }
    }
}
