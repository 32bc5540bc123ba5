/*
 * Portfolio screens. The aliases reuse earlier values, so CompletedOrders is 2 and LiveScreen is
 * 3.
 */
namespace FenvaRex.Mobile.Core.NavigationParams.Enums;

public enum PortfolioScreen
{
    Positions,
    Orders,
    OpenPositions = Positions,
    OpenOrders = Orders,
    Order = Orders,
    OrderSubmitted = Orders,
    CompletedOrders,
    LiveScreen
}
