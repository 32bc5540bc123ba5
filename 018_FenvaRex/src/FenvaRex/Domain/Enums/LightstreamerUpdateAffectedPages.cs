/*
 * Bit flags for the pages an update touches. They combine with OR; for example, OrdersPage |
 * TradeHistoryPage is 9.
 */
namespace FenvaRex.Domain.Enums
{
    [System.Flags]
    public enum LightstreamerUpdateAffectedPages
    {
        None = 0,
        OrdersPage = 1,
        PositionPage = 2,
        StopLimitOrderHistoryPage = 4,
        TradeHistoryPage = 8,
    }
}
