namespace FenvaRex.Mobile.Core.Resources
{
    /// <summary>The localization keys the code names through this class; a key's text is the key itself.</summary>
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
