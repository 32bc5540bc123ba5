/*
 * Order kinds. TradeRequest has no value set, so it follows Limit and takes 4.
 */
namespace FenvaRex.Domain.Enums
{
    public enum OrderType
    {
        Trade = 1,
        Stop = 2,
        Limit = 3,
        TradeRequest,
    }
}
