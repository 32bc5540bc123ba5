namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums
{
    /// <summary>Whether a subscription names its items (List) or one item group that the server expands (Group).</summary>
    public enum SubscriptionItemType
    {
        List,
        Group
    }
}
