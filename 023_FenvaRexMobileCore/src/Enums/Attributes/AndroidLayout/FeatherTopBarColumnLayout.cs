namespace FenvaRex.Mobile.Core.Enums.Attributes.AndroidLayout
{
    /// <summary>Android layout values of the settings top bar column, named by <c>AndroidLayout</c> attributes.</summary>
    public enum FeatherTopBarColumnLayout
    {
        Settings_Feather_TopBar_Column_Separator_Height,
        Settings_Feather_TopBar_Column_Minimised_Selector_Height
    }
}
