/*
 * Only three distinct values: More and its three aliases are 0, Menu and ExtendedMoreActions are
 * 1, and OrderExtendedActions is 2.
 */
namespace FenvaRex.Mobile.Core.Enums
{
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
