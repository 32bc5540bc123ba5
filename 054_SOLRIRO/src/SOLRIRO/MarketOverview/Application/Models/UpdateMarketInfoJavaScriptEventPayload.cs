/*
 * Holds the updateMarketInfo JSON payload; PriceTolerance stays null when the field is absent.
 */
namespace SOLRIRO.MarketOverview.Application.Models {
	public class UpdateMarketInfoJavaScriptEventPayload {
		public decimal? PriceTolerance { get; set; }
	}
}
