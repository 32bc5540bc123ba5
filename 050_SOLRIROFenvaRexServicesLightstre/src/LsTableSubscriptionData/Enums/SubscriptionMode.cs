/*
 * Subscription modes, each with its mode string, MERGE or RAW, in a Description attribute.
 */
using System.ComponentModel;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums
{
    public enum SubscriptionMode
    {
        [Description("MERGE")]
        Merge,
        [Description("RAW")]
        Raw
    }
}
