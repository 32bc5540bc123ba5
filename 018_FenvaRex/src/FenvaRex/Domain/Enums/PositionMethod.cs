/*
 * Position handling modes with only two distinct values. InOut and FIFO are aliases of OneWay, and
 * Hedge and PerMarket are aliases of OneWayHedgedPosition.
 */
namespace FenvaRex.Domain.Enums
{
    public enum PositionMethod
    {
        OneWay = 1,
        OneWayHedgedPosition = 2,
        InOut = OneWay,
        FIFO = OneWay,
        Hedge = OneWayHedgedPosition,
        PerMarket = OneWayHedgedPosition,
    }
}
