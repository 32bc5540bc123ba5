/*
 * Persists spotlight state in key-value storage: the shown screens as a list and the enabled flag
 * as a bool.
 */
using FenvaRex.Mobile.Core.Enums.Spotlight;
using System.Collections.Generic;
using System.Linq;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Spotlight.Storage
{
    [SingleInstanceIoCRegistration]
    internal class SpotlightStorage : ISpotlightStorage
    {
        private readonly IStorage _storage;

        public SpotlightStorage(IStorage storage)
        {
            _storage = storage;
        }

        public HashSet<SpotlightScreen> ShownSpotlights
        {
            // Each read returns a new set built from the stored list, or an empty set if nothing
            // is stored; duplicates collapse.
            get => new HashSet<SpotlightScreen>(_storage.GetValueOrDefault(SpotlightKeys.ShownSpotlights, new List<SpotlightScreen>()));
            set => _storage.Set(SpotlightKeys.ShownSpotlights, value.ToList());
        }

        public bool IsSpotlightEnabled
        {
            // Defaults to enabled when no value has been stored.
            get => _storage.GetValueOrDefault(SpotlightKeys.ShowSpotlights, true);
            set => _storage.Set(SpotlightKeys.ShowSpotlights, value);
        }
    }
}
