/*
 * Market trading states; 0 to 8 are contiguous, and Unknown stands apart at 128.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums
{
    public enum MktState
    {
        Tradable = 0,
        TradableAndFast = 1,
        Indicative = 2,
        PhoneOnly = 3,
        Close = 4,
        Suspended = 5,
        CloseOnly = 6,
        LongOnly = 7,
        ShortOnly = 8,
        Unknown = 128
    }
}
