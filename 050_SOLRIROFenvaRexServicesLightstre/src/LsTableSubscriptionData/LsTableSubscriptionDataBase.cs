/*
 * Holds the defaults shared by table subscription descriptions. Subclasses supply Mode and
 * DataAdapter and assign UpdatesListener, and Id, GroupName and Schema are derived from those.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    public abstract class LsTableSubscriptionDataBase : ILsTableSubscriptionData
    {
        public abstract SubscriptionMode Mode { get; }
        public abstract string DataAdapter { get; }
        /// <summary>
        /// For example, DataAdapter "PRICES" with GroupName "ID.42" gives "PRICES_ID.42".
        /// </summary>
        public string Id => DataAdapter + '_' + GroupName;
        public IListenerBase UpdatesListener { get; protected set; }
        /// <summary>
        /// Callers set this counter; nothing in this class changes it.
        /// </summary>
        public int SubscribingFailures { get; set; }
        public virtual string GroupName => DataAdapter;
        /// <summary>
        /// This reads UpdatesListener, so a subclass must assign the listener in its constructor
        /// before Schema is read, or the read throws a NullReferenceException.
        /// </summary>
        public virtual string Schema => UpdatesListener.Schema;
        public virtual bool IsSnapshotRequired => false;
        public virtual bool CommandLogic => false;
        /// <summary>
        /// Defaults to List; QuoteLsTableSubscriptionData overrides it with Group.
        /// </summary>
        public virtual SubscriptionItemType ItemType => SubscriptionItemType.List;
    }
}
