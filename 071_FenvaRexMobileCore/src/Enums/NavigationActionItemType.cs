namespace FenvaRex.Mobile.Core.Enums
{
    /// <summary>The slot of a navigation bar action. Screens name the same slot differently (the trade ticket's "More"
    /// and "MoreAction", the orders list's "MoreMenu" and "MoreActions", the positions list's "Menu" and "ExtendedMoreActions"),
    /// so those names share one value.</summary>
    public enum NavigationActionItemType
    {
        More,
        MoreAction = More,
        MoreActions = More,
        MoreMenu = More,
        Menu,
        ExtendedMoreActions = Menu,
        OrderExtendedActions,
    }
}
