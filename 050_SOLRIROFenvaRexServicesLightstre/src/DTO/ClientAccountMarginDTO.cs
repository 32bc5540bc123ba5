/*
 * Settable container for one account's margin and funds figures in a single currency, and the type
 * that the margin subscription factory's callback takes.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    public class ClientAccountMarginDTO
    {
        public decimal Cash { get; set; }
        public decimal Margin { get; set; }
        public decimal MarginIndicator { get; set; }
        public decimal NetEquity { get; set; }
        public decimal OpenTradeEquity { get; set; }
        public decimal TradeableFunds { get; set; }
        public decimal PendingFunds { get; set; }
        public decimal TradingResource { get; set; }
        public decimal TotalMarginRequirement { get; set; }
        public int CurrencyId { get; set; }
        public string CurrencyISO { get; set; }
        /// <summary>
        /// Unlike the other amounts, these three are nullable, so a missing value stays null
        /// instead of reading as 0.
        /// </summary>
        public decimal? PhysicalConsideration { get; set; }
        public decimal? PhysicalOpenTradeEquity { get; set; }
        public decimal? Consideration { get; set; }
    }
}
