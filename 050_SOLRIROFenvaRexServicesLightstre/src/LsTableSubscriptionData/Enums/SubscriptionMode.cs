using System.ComponentModel;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums
{
    /// <summary>The subscription mode; the description is the mode name the client sends.</summary>
    public enum SubscriptionMode
    {
        [Description("MERGE")]
        Merge,
        [Description("RAW")]
        Raw
    }
}
