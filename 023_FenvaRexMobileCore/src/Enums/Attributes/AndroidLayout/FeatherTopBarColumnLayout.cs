/*
 * Names for the dimensions of a top bar column; their implicit values are 0 and 1.
 */
namespace FenvaRex.Mobile.Core.Enums.Attributes.AndroidLayout
{
    public enum FeatherTopBarColumnLayout
    {
        Settings_Feather_TopBar_Column_Separator_Height,
        Settings_Feather_TopBar_Column_Minimised_Selector_Height
    }
}
