/*
 * Snapshot data reporting whether its snapshot should be kept alive.
 */
namespace FenvaRex.Domain.ChangesNotifications.Interfaces;

public interface ISnapshot
{
    bool ShouldKeepSnapshotAlive { get; }
}
