/*
 * Groups font and layout constants. Layout.FontSizes re-exports the Font.Dimension values, so
 * changing a Font.Dimension value moves both. FromDeviceOrientation picks one of several
 * per-orientation sizes.
 */
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Common
{
    public static class Constants
    {
        public static class Font
        {
            public static class Primary
            {
                public const string Normal = Roboto.Regular;

                public const string Bold = Roboto.Bold;
            }

            public static class Dimension
            {
                public const int ExtraSmall = 11;

                /// <summary>
                /// These are const, so their values are copied into callers at compile time, and a
                /// changed value reaches a caller only when that caller is rebuilt.
                /// </summary>
                public const int Small = FontSize.NormalLabelSize;

                public const int Normal = FontSize.DefaultSize;
            }
        }

        public static class Layout
        {
            public static class FontSizes
            {
                public const int ExtraSmall = Font.Dimension.ExtraSmall;

                public const int Small = Font.Dimension.Small;

                public const int Medium = Font.Dimension.Normal;
            }

            public static class Dimensions
            {
                /// <summary>
                /// Returns phonePortrait for Portrait and phoneLandscape for any other value; for
                /// example, (Portrait, 20, 16, 12) gives 16.
                /// </summary>
                public static int FromDeviceOrientation(DeviceOrientation orientation, int tabletPortrait, int phonePortrait, int phoneLandscape) =>
                    orientation == DeviceOrientation.Portrait ? phonePortrait : phoneLandscape;
            }
        }
    }
}
