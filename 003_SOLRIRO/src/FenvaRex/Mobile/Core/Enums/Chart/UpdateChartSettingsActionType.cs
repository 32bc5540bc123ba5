namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum UpdateChartSettingsActionType
    {
        /// <summary>
        /// Reload ChartSettings from the service.
        /// </summary>
        Refresh,

        /// <summary>
        /// Save ChartSettings into service.
        /// </summary>
        Save
    }
}
