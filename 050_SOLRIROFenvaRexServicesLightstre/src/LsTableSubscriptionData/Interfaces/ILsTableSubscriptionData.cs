/*
 * Describes one table subscription: id, mode, data adapter, group and schema, the listener that
 * receives updates, the snapshot and command flags, and the item type. SubscribingFailures is the
 * only settable member, so callers can update a failure count.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface ILsTableSubscriptionData
    {
        string Id { get; }
        SubscriptionMode Mode { get; }
        string DataAdapter { get; }
        IListenerBase UpdatesListener { get; }
        int SubscribingFailures { get; set; }
        string GroupName { get; }
        string Schema { get; }
        bool IsSnapshotRequired { get; }
        bool CommandLogic { get; }
        SubscriptionItemType ItemType { get; }
    }
}
