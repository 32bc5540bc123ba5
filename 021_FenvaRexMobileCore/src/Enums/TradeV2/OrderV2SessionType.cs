/*
 * Kinds of V2 order session. NewOrder and V2 both equal PlaceOrderV2 (0), and CloseOrder equals
 * CloseOrderV2 (3), so a stored value cannot show which of those names was used.
 */
namespace FenvaRex.Mobile.Core.Enums.TradeV2 {
    public enum OrderV2SessionType {
        PlaceOrderV2,
        UpdateOrderV2,
        CancelOrderV2,
        CloseOrderV2,
        CloseAllOrdersV2,
        ViewOrderV2Details,
        QuickPlaceOrder,
        SilentClosePosition,
        NewOrder = PlaceOrderV2,
        V2 = PlaceOrderV2,
        CloseOrder = CloseOrderV2
    }
}
