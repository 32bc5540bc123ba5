/*
 * Adapts a Lightstreamer client Subscription. The mode is turned into its description string and
 * the space-separated schema is split into field names. It also sets the data adapter and the
 * snapshot flag, and sends the group name either as the single item or as an item group.
 */
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Client
{
    public class LightstreamerSubscription : com.lightstreamer.client.Subscription
    {
        /// <summary>
        /// Splitting uses a single space, so "bid offer" gives two fields, while a double space
        /// would give an empty field name.
        /// </summary>
        public LightstreamerSubscription(
            SubscriptionMode mode,
            string dataAdapter,
            string schema,
            bool isSnapshotRequired,
            string groupName,
            SubscriptionItemType subscriptionItemType)
            : base(mode.GetDescription(), groupName, schema.Split(' '))
        {
            Schema = schema;
            GroupName = groupName;
            DataAdapter = dataAdapter;
            // The boolean flag is sent as the text "yes" or "no".
            RequestedSnapshot = isSnapshotRequired ? "yes" : "no";

            // For List, the group name stays as the one item already passed to the base
            // constructor.
            if (subscriptionItemType == SubscriptionItemType.List)
            {
                return;
            }

            Items = null;
            ItemGroup = GroupName;
        }

        /// <summary>
        /// This uses the same format as LsTableSubscriptionDataBase.Id, for example "PRICES_ID.42".
        /// </summary>
        public string Id => DataAdapter + "_" + GroupName;
        public string GroupName { get; }
        public string Schema { get; }
        /// <summary>
        /// Sealing means the virtual DataAdapter setter called in the constructor always runs this
        /// base-delegating version.
        /// </summary>
        public sealed override string DataAdapter { get => base.DataAdapter; set => base.DataAdapter = value; }
    }
}
