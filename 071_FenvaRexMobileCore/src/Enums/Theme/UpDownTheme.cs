/*
 * Three up/down colour pairings; GreenRed is the zero default.
 */
namespace FenvaRex.Mobile.Core.Enums.Theme
{
    public enum UpDownTheme
    {
        GreenRed,
        RedBlue,
        BlueRed
    }
}
