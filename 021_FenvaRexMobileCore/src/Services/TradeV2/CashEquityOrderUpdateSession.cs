using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Services.TradeV2
{
    /// <summary>The cash equity order a session updates, as its snackbar message shows it.</summary>
    public class CashEquityOrderUpdateSession
    {
        public string MarketName { get; set; }

        public Direction Direction { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? TriggerPrice { get; set; }
    }
}
