/*
 * Tells a chart settings update whether to refresh or to save.
 */
namespace SOLRIRO.Charts.Application.Enums
{
    public enum UpdateChartSettingsActionType
    {
        Refresh,
        Save
    }
}
