/*
 * Turns a colour into six lowercase hex digits for red, green and blue, dropping alpha, with an
 * optional leading "#".
 */
using System.Drawing;

namespace FenvaRex.Mobile.Core.Common
{
    public static class ColorExtensions
    {
        public static string ToHexString(this Color color, bool withHash) =>
            (withHash ? "#" : string.Empty) + $"{color.R:x2}{color.G:x2}{color.B:x2}";
    }
}
