/*
 * Names market settings kinds, numbered 1 to 7; the default value zero has no name.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum MarketSettingsType
{
    Spread = 1,
    CFD = 2,
    Binary = 3,
    FX = 4,
    Cash = 5,
    All = 6,
    Crypto = 7
}
