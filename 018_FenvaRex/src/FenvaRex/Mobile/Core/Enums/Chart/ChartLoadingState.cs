namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum ChartLoadingState
    {
        NotLoaded,
        Loaded,
        Loading
    }
}
