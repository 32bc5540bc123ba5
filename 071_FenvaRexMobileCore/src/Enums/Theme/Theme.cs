/*
 * Colour theme, where Unknown is the zero default, ahead of Light and Dark.
 */
namespace FenvaRex.Mobile.Core.Enums.Theme
{
    public enum Theme
    {
        Unknown,
        Light,
        Dark
    }
}
