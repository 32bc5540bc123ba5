/*
 * Two real sizes, Simple and Extended; five names alias them.
 */
namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum ChartSize
    {
        Simple,
        Extended,
        Small = Simple,
        Big = Extended,
        Full = Extended,
        Large = Simple,
        Fullscreen = Extended
    }
}
