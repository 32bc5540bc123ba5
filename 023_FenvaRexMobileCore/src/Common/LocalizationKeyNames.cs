namespace FenvaRex.Mobile.Core.Common
{
    /// <summary>Localization keys of the trade and order result dialogs (looked up through the localization provider).</summary>
    public static class LocalizationKeyNames
    {
        public const string TradeFailedTitle = nameof(TradeFailedTitle);
        public const string OrderFailedTitle = nameof(OrderFailedTitle);
        public const string ViewPositions = nameof(ViewPositions);
        public const string PlaceAnotherTrade = nameof(PlaceAnotherTrade);
        public const string ViewOrders = nameof(ViewOrders);
        public const string Ok = nameof(Ok);
    }
}
