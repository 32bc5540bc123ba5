/*
 * Search screen mode with only the values 0 and 1.
 */
namespace SOLRIRO.Markets.Contracts.Enums;

public enum SearchMarketState
{
    Default = 0,
    ForAlerts = 1,
    /// <summary>
    /// These three names alias the first two values, so code cannot tell PriceAlert from
    /// AddPriceAlert.
    /// </summary>
    SearchMarket = Default,
    PriceAlert = ForAlerts,
    AddPriceAlert = ForAlerts
}
