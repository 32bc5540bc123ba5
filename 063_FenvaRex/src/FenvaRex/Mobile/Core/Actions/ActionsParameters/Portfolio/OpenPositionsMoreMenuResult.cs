namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;

/// <summary>The options of the open positions' more menu, by the ids OpenPositionsMoreMenuAction gives them.</summary>
public static class OpenPositionsMoreMenuResult
{
    public static class Id
    {
        public const int AdvancedView = 0;
        public const int CloseAll = 1;
        public const int Nettify = FenvaRex.Mobile.Core.Actions.Portfolio.OpenPositionsMoreMenuAction.SwitchAggregationTypeOption;
    }
}
