/*
 * Declares the Refit client for client preferences under /tradingapi/v2. It covers deleting,
 * saving and getting one preference, listing several by key, listing the stored keys, and reading
 * or saving overridden settings. Refit builds each HTTP request from the method's attribute and
 * parameters, and every call accepts an optional cancellation token.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences {
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
	using global::Refit;

	public interface IClientPreferencesEndpoint {
		/// <summary>
		/// Arguments that do not appear in the route, here clientAccountId and key, are sent by
		/// Refit as query string values.
		/// </summary>
		[Delete("/tradingapi/v2/clientpreference")]
		Task<UpdateDeleteClientPreferenceResponseDTO> Delete(
			int clientAccountId,
			string key,
			CancellationToken ct = default
		);

		/// <summary>
		/// Posts one preference for an account and gets back only a success flag.
		/// </summary>
		[Post("/tradingapi/v2/clientpreference/save")]
		Task<UpdateDeleteClientPreferenceResponseDTO> Save(
			SaveClientPreferenceRequestDTO saveClientPreferences,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientPreference")]
		Task<GetClientPreferenceResponseDTO> Get(
			int clientAccountId,
			string key,
			CancellationToken ct = default
		);

		/// <summary>
		/// Sends both the keys and the account id as query values. How the key sequence is written
		/// depends on Refit's collection format settings.
		/// </summary>
		[Get("/tradingapi/v2/clientpreference/list")]
		Task<GetClientPreferencesResponseDTO> GetList(
			IEnumerable<string> keys,
			int clientAccountId,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientpreference/keylist")]
		Task<GetKeyListClientPreferenceResponseDTO> GetKeyList(
			int clientAccountId,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientPreference/overriddenSettings")]
		Task<ApiClientPreferencesOverridenSettingsGetResponseDTO> GetOverridenSettings(
			int clientAccountId,
			CancellationToken ct = default
		);

		/// <summary>
		/// Posts the dirty-flag settings for an account. The response echoes a success flag with
		/// one setting.
		/// </summary>
		[Post("/tradingapi/v2/clientpreference/overriddensettings/save")]
		Task<ApiClientPreferencesOverridenSettingsSaveResponseDTO> SaveOverridenSettings(
			ApiClientPreferencesOverridenSettingsSaveRequestDTO saveClientPreferences,
			CancellationToken ct = default
		);
	}
}
