/*
 * Describes a market status element. It has an icon with its color, width and height, a
 * background, and a label style. It also has start, end and vertical margins, the spacing between
 * text and icon, and a radius for each of the four corners. Every member is a write-only property.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.Infos.MarketStatus
{
    public class MarketStatusScheme
    {
        private string iconColor;
        private string background;
        private LabelStyle labelStyle;
        private int iconWidth;
        private int iconHeight;
        private int startMargin;
        private int endMargin;
        private int verticalMargin;
        private int textToIconMargin;
        /// <summary>
        /// Each corner has its own radius, so corners can be rounded unequally.
        /// </summary>
        private int topLeftRadius;
        private int topRightRadius;
        private int bottomLeftRadius;
        private int bottomRightRadius;

        public string IconColor { set { } }

        public string Background { set { } }

        public LabelStyle LabelStyle { set { } }

        public int IconWidth { set { } }

        public int IconHeight { set { } }

        public int StartMargin { set { } }

        public int EndMargin { set { } }

        public int VerticalMargin { set { } }

        public int TextToIconMargin { set { } }

        public int TopLeftRadius { set { } }

        public int TopRightRadius { set { } }

        public int BottomLeftRadius { set { } }

        public int BottomRightRadius { set { } }
    }
}
