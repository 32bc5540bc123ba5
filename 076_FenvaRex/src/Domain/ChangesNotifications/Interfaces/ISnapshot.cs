namespace FenvaRex.Domain.ChangesNotifications.Interfaces
{
    /// <summary>A change that a snapshot container keeps as the latest state of its entity.</summary>
    public interface ISnapshot
    {
        bool ShouldKeepSnapshotAlive { get; }
    }
}
