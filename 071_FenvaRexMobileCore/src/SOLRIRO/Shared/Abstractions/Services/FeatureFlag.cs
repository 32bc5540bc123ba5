namespace SOLRIRO.Shared.Abstractions.Services
{
    public enum FeatureFlag
    {
        TradingDashboardV1
    }
}
