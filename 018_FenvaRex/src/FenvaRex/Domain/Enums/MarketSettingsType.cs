namespace FenvaRex.Domain.Enums;

/// <summary>Settings (account) type of a market; the numbers are the API's MarketSettingsTypeId.</summary>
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
