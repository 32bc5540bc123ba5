namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums
{
    /// <summary>State of a price alert as the price alerts stream sends it.</summary>
    public enum AlertState
    {
        None,
        Active,
        Triggered,
        Inactive
    }
}
