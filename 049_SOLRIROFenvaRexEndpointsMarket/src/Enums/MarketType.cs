/*
 * Names market types by number.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum MarketType
{
    Option = 1,
    Ordinary = 2,
    Binary = 4,
    /// <summary>
    /// Share, Equities and DynamicSpreadSvg are given no values, so they take 5, 6 and 7, following
    /// Binary.
    /// </summary>
    Share,
    Equities,
    DynamicSpreadSvg
}
