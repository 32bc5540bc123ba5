namespace FenvaRex.Domain.Enums;

/// <summary>Portfolio pages whose data a delivered Lightstreamer update changed.</summary>
[System.Flags]
public enum LightstreamerUpdateAffectedPages
{
    None = 0,
    OrdersPage = 1,
    PositionPage = 2,
    StopLimitOrderHistoryPage = 4,
    TradeHistoryPage = 8,
}
