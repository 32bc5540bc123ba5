/*
 * Derives paddings from Margin, so they follow its values; the slim segmented control padding is
 * SmallPlus plus one, 12 + 1 = 13.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public static class Paddings
    {
        public const int SandardSegmentedControlTextPadding = Margin.Default;

        public const int SlimSegmentedControlTextPadding = Margin.SmallPlus + 1;
        
        public const int None = Margin.None;

        public const int Tiny = Margin.Small;

        public const int Unspecified = Margin.Unspecified;
    }   
}
