/*
 * Declares a factory that creates a new SnapshotContainer for any change type that implements
 * ISnapshot.
 */
using FenvaRex.Domain.Adapter.Subscriptions.Base;
using FenvaRex.Domain.ChangesNotifications.Interfaces;

namespace FenvaRex.Domain.Adapter.Factories.Interfaces
{
    public interface ISnapshotContainerFactory
    {
        SnapshotContainer<TChange> Create<TChange>() where TChange : ISnapshot;
    }
}
