/*
 * Localization keys for trade and position texts. Each constant's value is its own name through
 * nameof, so renaming a constant changes the key that gets looked up.
 */
namespace FenvaRex.Mobile.Core.Resources
{
    public static class LocalStrings
    {
        public const string ClosePositionBuyTradeInfoFormat = nameof(ClosePositionBuyTradeInfoFormat);
        public const string ClosePositionSellTradeInfoFormat = nameof(ClosePositionSellTradeInfoFormat);
        public const string CryptoTradeEstimatedValue = nameof(CryptoTradeEstimatedValue);
        public const string PnLKnockouts = nameof(PnLKnockouts);
        public const string PositionInfoPnL = nameof(PositionInfoPnL);
        public const string TradeTicketOrderAdjustedPrice = nameof(TradeTicketOrderAdjustedPrice);
    }
}
