
/*
 * Keeps the swipe gradient alpha as a percentage, 30, not as a 0–1 fraction.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public class ColorAlpha
    {
        public const float SwipeGradientAlphaPercentage = 30;
    }
}
