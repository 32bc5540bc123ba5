/*
 * Implements the client preferences endpoint against a mock server. Each method discards its
 * arguments and calls GetResponseAsync with just the token, so the request is identified only by
 * the service name "IClientPreferencesEndpoint" and the calling method's name. Any default
 * response file comes from ClientPreferencesDataProvider.GetFileName for that name.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class ClientPreferencesEndpointMock : EndpointMockBase, IClientPreferencesEndpoint
    {
        /// <summary>
        /// The provider is created with mocks off because only its name-to-file lookup is used; the
        /// method group binds this one provider instance.
        /// </summary>
        public ClientPreferencesEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new ClientPreferencesDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IClientPreferencesEndpoint);
        }

        /// <summary>
        /// Keys, account ids and request bodies are never sent, so, for example, Get(1, "A") and
        /// Get(2, "B") receive the same canned response for "Get".
        /// </summary>
        public Task<UpdateDeleteClientPreferenceResponseDTO> Delete(int clientAccountId, string key, CancellationToken ct = default) => GetResponseAsync<UpdateDeleteClientPreferenceResponseDTO>(ct);

        public Task<UpdateDeleteClientPreferenceResponseDTO> Save(SaveClientPreferenceRequestDTO saveClientPreferences, CancellationToken ct = default) => GetResponseAsync<UpdateDeleteClientPreferenceResponseDTO>(ct);

        public Task<GetClientPreferenceResponseDTO> Get(int clientAccountId, string key, CancellationToken ct = default) => GetResponseAsync<GetClientPreferenceResponseDTO>(ct);

        public Task<GetClientPreferencesResponseDTO> GetList(IEnumerable<string> keys, int clientAccountId, CancellationToken ct = default) => GetResponseAsync<GetClientPreferencesResponseDTO>(ct);

        public Task<GetKeyListClientPreferenceResponseDTO> GetKeyList(int clientAccountId, CancellationToken ct = default) => GetResponseAsync<GetKeyListClientPreferenceResponseDTO>(ct);

        public Task<ApiClientPreferencesOverridenSettingsGetResponseDTO> GetOverridenSettings(int clientAccountId, CancellationToken ct = default) => GetResponseAsync<ApiClientPreferencesOverridenSettingsGetResponseDTO>(ct);

        public Task<ApiClientPreferencesOverridenSettingsSaveResponseDTO> SaveOverridenSettings(ApiClientPreferencesOverridenSettingsSaveRequestDTO saveClientPreferences, CancellationToken ct = default) => GetResponseAsync<ApiClientPreferencesOverridenSettingsSaveResponseDTO>(ct);
    }
}
