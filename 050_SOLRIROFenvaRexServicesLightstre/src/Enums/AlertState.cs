/*
 * Lifecycle state of a price alert; None is the default.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums
{
    public enum AlertState
    {
        None,
        Active,
        Triggered,
        Inactive
    }
}
