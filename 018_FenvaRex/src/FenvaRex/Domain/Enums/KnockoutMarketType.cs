/*
 * Side of a knockout market, Bull or Bear, with None as the zero default.
 */
namespace FenvaRex.Domain.Enums
{
    public enum KnockoutMarketType
    {
        None,
        Bull,
        Bear
    }
}
