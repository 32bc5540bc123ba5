/*
 * Market settings categories. SpreadBetting is an alias of Spread (1), and All is the plain value
 * 6, not a combination of flags.
 */
namespace FenvaRex.Domain.Enums
{
    public enum MarketSettingsType
    {
        Spread = 1,
        CFD = 2,
        Binary = 3,
        FX = 4,
        Cash = 5,
        All = 6,
        Crypto = 7,
        Metals = 8,
        Share = 9,
        SpreadBetting = Spread,
    }
}
