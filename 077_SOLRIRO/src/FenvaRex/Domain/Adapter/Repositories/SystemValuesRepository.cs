/*
 * Turns system lookup ids into display text for the signed-in user's culture. The first request
 * for a lookup type fetches its whole list from the messages endpoint, blocking until it arrives,
 * and caches it; later calls read only the cache.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.Messages;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request;

namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration]
    public class SystemValuesRepository : ISystemValuesRepository
    {
        private readonly IMessagesEndpoint _messagesEndpoint;
        private readonly IUserRepository _userRepository;
        /// <summary>
        /// Keyed only by lookup type, so each map keeps the culture the user had when it was first
        /// loaded.
        /// </summary>
        private readonly ConcurrentDictionary<SystemLookupType, Dictionary<int, string>> _lookups = new();

        public SystemValuesRepository(IMessagesEndpoint messagesEndpoint, IUserRepository userRepository)
        {
            _messagesEndpoint = messagesEndpoint;
            _userRepository = userRepository;
        }

        /// <summary>
        /// An id absent from the loaded list gives null. Under a race on a new type, GetOrAdd may
        /// run Load twice but keeps one map.
        /// </summary>
        public string GetTranslation(SystemLookupType lookupType, int id) =>
            _lookups.GetOrAdd(lookupType, Load).TryGetValue(id, out var text) ? text : null;

        private Dictionary<int, string> Load(SystemLookupType lookupType)
        {
            var request = new ApiLookupRequestDTO { LookupEntityName = lookupType.ToString(), CultureId = _userRepository.GetUser().CultureId };
            var response = _messagesEndpoint.GetSystemLookup(request).ConfigureAwait(false).GetAwaiter().GetResult();
            // A null response gives an empty map. Duplicate ids keep their first entry, whose null
            // translation text falls back to its description.
            return (response?.ApiLookupDTOList ?? new()).GroupBy(value => value.Id)
                .ToDictionary(group => group.Key, group => group.First().TranslationText ?? group.First().Description);
        }
    }
}
