/*
 * The two platforms, with Android as 0 and iOS as 1.
 */
namespace FenvaRex.Mobile.Core.Enums.Platforms
{
    public enum Platform
    {
        Android,
        iOS
    }
}
