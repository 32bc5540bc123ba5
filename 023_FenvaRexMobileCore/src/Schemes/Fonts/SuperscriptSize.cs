/*
 * Fixes the superscript text scale and the baseline offset factor, both at 2/3 (about 0.667).
 */
namespace FenvaRex.Mobile.Core.Schemes.Fonts
{
    public static class SuperscriptSize
    {
        public const float SuperscriptTextScale = 2f / 3;

        public const float SuperscriptBaselineOffsetFactor = 2f / 3;

        public static float SuperscriptAboveTextFactor { get; }
    }
}
