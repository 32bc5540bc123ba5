namespace SOLRIRO.Markets.Contracts.Enums;

public enum SearchMarketState
{
    Default = 0,
    ForAlerts = 1    
}
