/*
 * Lock-guarded store of the latest change per integer id. Reads return a copy, and removal spares
 * entries whose ShouldKeepSnapshotAlive is set.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.ChangesNotifications.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions.Base
{
    public class SnapshotContainer<TChange> where TChange : ISnapshot
    {
        private readonly Dictionary<int, TChange> _values = new();

        public IReadOnlyDictionary<int, TChange> Values
        {
            get
            {
                // A fresh copy is returned, so callers can enumerate it while other threads keep
                // calling Set.
                lock (_values) return new Dictionary<int, TChange>(_values);
            }
        }

        public void Set(int id, TChange change)
        {
            lock (_values) _values[id] = change;
        }

        public void Remove(IEnumerable<int> ids)
        {
            lock (_values)
            {
                // Ids that are absent from the store are ignored.
                foreach (var id in ids.Where(id => _values.TryGetValue(id, out var value) && !value.ShouldKeepSnapshotAlive).ToList())
                {
                    _values.Remove(id);
                }
            }
        }
    }
}
