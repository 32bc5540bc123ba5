/*
 * Whether a subscription names its items as a list or as a group.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums
{
    public enum SubscriptionItemType
    {
        List,
        Group
    }
}
