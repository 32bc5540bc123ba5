/*
 * Implements ISnapshotContainerFactory by constructing a new SnapshotContainer on every call, so
 * containers are not shared between callers.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Subscriptions.Base;
using FenvaRex.Domain.ChangesNotifications.Interfaces;

namespace FenvaRex.Domain.Adapter.Factories
{
    public class SnapshotContainerFactory : ISnapshotContainerFactory
    {
        public SnapshotContainer<TChange> Create<TChange>() where TChange : ISnapshot => new SnapshotContainer<TChange>();
    }
}
