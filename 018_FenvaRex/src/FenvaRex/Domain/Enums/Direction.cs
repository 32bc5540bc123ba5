/*
 * Trade side. Long and Short are aliases that equal Buy and Sell.
 */
namespace FenvaRex.Domain.Enums
{
    public enum Direction
    {
        Buy = 1,
        Sell = 2,
        Long = Buy,
        Short = Sell,
    }
}
