namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum ChartSize
    {
        Simple,
        Extended,
        Small,
        Big,
        Full,
        Large,
        Fullscreen
    }
}
