/*
 * Stores typed client preferences as text through the client-preferences endpoint, keyed by the
 * current user's client account id. Save writes enums, primitives, strings and decimals, nullable
 * or not, as invariant-culture text and anything else as JSON; Get reverses this by parsing enum
 * names, converting plain types invariantly and deserializing the rest. The endpoint is resolved
 * lazily on first use.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public class ClientPreferencesRepository : IClientPreferencesRepository
    {
        private readonly Lazy<IClientPreferencesEndpoint> _clientPreferencesEndpoint;
        private readonly IUserRepository _userRepository;

        public ClientPreferencesRepository(Lazy<IClientPreferencesEndpoint> clientPreferencesEndpoint, IUserRepository userRepository)
        {
            _clientPreferencesEndpoint = clientPreferencesEndpoint;
            _userRepository = userRepository;
        }

        public async Task<IPreference<T>> Get<T>(string key, CancellationToken cancellationToken = default)
        {
            var response = await _clientPreferencesEndpoint.Value.Get(_userRepository.GetUser().CurrentClientAccountId, key, cancellationToken);
            var value = response?.ClientPreference?.Value;
            // A missing response, preference or value all give null, not a Preference holding
            // default(T).
            if (value == null)
            {
                return null;
            }

            return new Preference<T>(FromText<T>(value));
        }

        public async Task<bool> Save<T>(string key, T value)
        {
            // Example: 1.5m is saved as "1.5" whatever the device culture; a list of ints 1 and 2
            // becomes "[1,2]".
            var text = IsPlain(typeof(T)) ? Convert.ToString(value, CultureInfo.InvariantCulture) : JsonConvert.SerializeObject(value);
            var request = new SaveClientPreferenceRequestDTO(_userRepository.GetUser().CurrentClientAccountId, new ClientPreferenceDTO(key, text));
            var response = await _clientPreferencesEndpoint.Value.Save(request);
            // A null response counts as failure.
            return response?.Successful ?? false;
        }

        private static bool IsPlain(Type type)
        {
            // Unwraps Nullable<T>, so int? and int share the plain text form.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsEnum || type.IsPrimitive || type == typeof(string) || type == typeof(decimal);
        }

        private static T FromText<T>(string text)
        {
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum)
            {
                // Enum names parse ignoring case; Enum.Parse also accepts numeric text.
                return (T)Enum.Parse(type, text, true);
            }

            return IsPlain(type) ? (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture) : JsonConvert.DeserializeObject<T>(text);
        }
    }
}
