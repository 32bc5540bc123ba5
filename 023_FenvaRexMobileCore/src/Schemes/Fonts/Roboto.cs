/*
 * Lists font face names for the Roboto family as string constants, one per weight and style,
 * twelve in all; each value is "Roboto-" followed by the member name, so the value can be read
 * straight off the name.
 */
using System;

namespace FenvaRex.Mobile.Core.Schemes.Fonts
{
    public static class Roboto
    {
        public const String Regular = "Roboto-Regular";

        public const String Black = "Roboto-Black";

        public const String Light = "Roboto-Light";

        public const String BoldItalic = "Roboto-BoldItalic";

        public const String LightItalic = "Roboto-LightItalic";

        public const String Thin = "Roboto-Thin";

        public const String MediumItalic = "Roboto-MediumItalic";

        public const String Medium = "Roboto-Medium";

        public const String Bold = "Roboto-Bold";

        public const String BlackItalic = "Roboto-BlackItalic";

        public const String Italic = "Roboto-Italic";

        public const String ThinItalic = "Roboto-ThinItalic";
    }
}
