/*
 * Two states; InBackground is an alias sharing Background's value, 1.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum ApplicationState
    {
        Foreground,
        Background,
        InBackground = Background,
    }
}
