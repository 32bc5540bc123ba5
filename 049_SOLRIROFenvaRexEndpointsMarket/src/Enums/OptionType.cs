namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum OptionType
{
    /// <summary>
    /// Non option market.
    /// </summary>
    NonOptionMarket = 0,

    /// <summary>
    /// A put ption type.
    /// </summary>
    Put = 1,

    /// <summary>
    /// A call option type.
    /// </summary>
    Call = 2,

    /// <summary>
    /// No option type.
    /// </summary>
    None = 3
}
