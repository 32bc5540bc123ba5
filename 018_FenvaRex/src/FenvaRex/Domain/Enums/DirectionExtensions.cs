/*
 * Flips a direction: Buy gives Sell, and any other value, Sell included, gives Buy.
 */
namespace FenvaRex.Domain.Enums
{
    public static class DirectionExtensions
    {
        public static Direction ToOppositeDirection(this Direction direction) =>
            direction == Direction.Buy ? Direction.Sell : Direction.Buy;
    }
}
