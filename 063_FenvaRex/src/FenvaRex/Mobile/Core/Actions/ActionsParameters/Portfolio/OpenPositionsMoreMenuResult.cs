/*
 * Integer ids for open-positions more-menu choices; Nettify reuses the menu action's
 * aggregation-switch option id.
 */
namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;

public static class OpenPositionsMoreMenuResult
{
    public static class Id
    {
        public const int AdvancedView = 0;
        public const int CloseAll = 1;
        public const int Nettify = FenvaRex.Mobile.Core.Actions.Portfolio.OpenPositionsMoreMenuAction.SwitchAggregationTypeOption;
    }
}
