namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum ChartSize
    {
        Simple,
        Extended
    }
}
