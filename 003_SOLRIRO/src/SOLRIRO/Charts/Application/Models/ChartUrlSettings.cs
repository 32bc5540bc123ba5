/*
 * Immutable values used to fill the chart URL; the boolean hide-market-name flag is stored as the
 * lowercase text true or false, while ShowCloseTradeButton and ClosesTradesFifo are always the
 * text false.
 */
using FenvaRex.Domain.Enums.Chart;
using SOLRIRO.Charts.Application.Enums;

namespace SOLRIRO.Charts.Application.Models
{
    public class ChartUrlSettings : IChartUrlSettings
    {
        public ChartUrlSettings(
            TimeFrame timeFrame,
            ChartType chartType,
            PriceType priceType,
            string locale,
            bool hideMarketName)
        {
            TimeFrame = timeFrame;
            ChartType = chartType;
            PriceType = priceType;
            Locale = locale;
            HideMarketName = hideMarketName ? "true" : "false";
        }

        /// <summary>
        /// Enum members stay typed here; UrlsService converts them to chart values when formatting
        /// the URL.
        /// </summary>
        public TimeFrame TimeFrame { get; }
        public string Locale { get; }
        public string HideMarketName { get;}
        public string ShowCloseTradeButton { get;} = "false";
        public ChartType ChartType { get; }
        public PriceType PriceType { get; }
        public string ClosesTradesFifo { get; } = "false";
    }
}
