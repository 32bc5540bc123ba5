/*
 * Lists the cash equity market overview sections, valued 0 to 3.
 */
namespace FenvaRex.Mobile.Core.NavigationParams.Enums;

public enum CashEquityMarketOverviewScreen
{
    Details,
    News,
    Fundamentals,
    Alerts
}
