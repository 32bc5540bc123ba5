/*
 * Declares a swipe style enum with eleven members, from Default to SellSmartSignal; Default is
 * zero and so the default value, and members are numbered in declaration order, so reordering them
 * changes their numeric values.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum SwipeStyle
    {
        Default,
        CloseOrderOrPosition,
        Edit,
        More,
        PriceAlert,
        Sell,
        Buy,
        AddTo,
        InboxCampaign,
        Order,
        SellSmartSignal
    }
}
