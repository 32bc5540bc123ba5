/*
 * Picks the overview start screen by position; Details is an alias with the same value as First
 * (0).
 */
namespace FenvaRex.Mobile.Core.NavigationParams.Enums;

public enum MarketOverviewInitialScreen
{
    First,
    Second,
    Third,
    Fourth,
    Details = First
}
