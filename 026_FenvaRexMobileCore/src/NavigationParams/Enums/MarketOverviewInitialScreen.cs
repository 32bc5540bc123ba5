/*
 * Selects which of four screens a market overview opens on, valued 0 to 3.
 */
namespace FenvaRex.Mobile.Core.NavigationParams.Enums
{
    public enum MarketOverviewInitialScreen
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3
    }
}
