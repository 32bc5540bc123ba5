/*
 * Storage keys for chart display preferences. They cover positions, net positions and orders on
 * full-screen and simple charts, plus chart type, time frame and price type, with separate cash
 * equity keys.
 */
namespace SOLRIRO.Charts.Infrastructure.Storage
{
    public static class StorageConstants
    {
        /// <summary>
        /// Each value equals its constant's name through nameof. Renaming a constant therefore
        /// changes the stored key, and values saved under the old name would no longer be read.
        /// </summary>
        public const string ShowPositionsFullScreenChart = nameof(ShowPositionsFullScreenChart);
        public const string ShowNetPositionsFullScreenChart = nameof(ShowNetPositionsFullScreenChart);
        public const string ShowOrdersFullScreenChart = nameof(ShowOrdersFullScreenChart);
        public const string ShowPositionsSimpleChart = nameof(ShowPositionsSimpleChart);
        public const string ShowNetPositionsSimpleChart = nameof(ShowNetPositionsSimpleChart);
        public const string ShowOrdersSimpleChart = nameof(ShowOrdersSimpleChart);
        public const string DefaultChartTypeSet = nameof(DefaultChartTypeSet);
        public const string PriceChartType = nameof(PriceChartType);
        /// <summary>
        /// Cash equity keeps its own chart type, time frame and price type keys, so its choices are
        /// stored apart from the general ones.
        /// </summary>
        public const string CashEquityPriceChartType = nameof(CashEquityPriceChartType);
        public const string ChartPreferences = nameof(ChartPreferences);
        public const string TimeFrame = nameof(TimeFrame);
        public const string CashEquityTimeFrame = nameof(CashEquityTimeFrame);
        public const string DefaultPriceType = nameof(DefaultPriceType);
        public const string CashEquityPriceType = nameof(CashEquityPriceType);
    }
}
