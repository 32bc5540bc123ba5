/*
 * Market kinds, with ThreeSixty as zero and TGC as one.
 */
namespace FenvaRex.Domain.Enums
{
    public enum V2MarketType
    {
        ThreeSixty,
        TGC
    }
}
