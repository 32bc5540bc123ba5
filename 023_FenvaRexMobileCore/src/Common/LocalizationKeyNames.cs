/*
 * Localization keys whose values equal their own names through nameof, so renaming a constant also
 * changes the key string that gets looked up.
 */
namespace FenvaRex.Mobile.Core.Common
{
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
