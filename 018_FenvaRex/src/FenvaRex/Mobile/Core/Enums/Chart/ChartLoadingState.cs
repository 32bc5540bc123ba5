/*
 * Chart loading states; None and Ok alias NotLoaded and Loaded.
 */
namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum ChartLoadingState
    {
        NotLoaded,
        Loaded,
        Loading,
        None = NotLoaded,
        Ok = Loaded
    }
}
