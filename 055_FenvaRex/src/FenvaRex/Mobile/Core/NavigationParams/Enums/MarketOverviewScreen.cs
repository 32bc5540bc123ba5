/*
 * Names the market overview sections by type, valued 0 to 3.
 */
namespace FenvaRex.Mobile.Core.NavigationParams.Enums;

public enum MarketOverviewScreen
{
    Details,
    News,
    Alerts,
    MarketInformation
}
