/*
 * Sorts Roboto font names from heaviest to lightest. Compare ranks each name by its index in
 * FontsOrderByBoldness, so Black comes before Bold, and each italic comes right after its upright
 * weight. Null and unlisted names rank last.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace FenvaRex.Mobile.Core.Schemes.Fonts
{
    public partial class FontComparer : IComparer<string>
    {
        private static readonly string[] FontsOrderByBoldness =
        {
            Roboto.Black, Roboto.BlackItalic, Roboto.Bold, Roboto.BoldItalic, Roboto.Medium, Roboto.MediumItalic,
            Roboto.Regular, Roboto.Italic, Roboto.Light, Roboto.LightItalic, Roboto.Thin, Roboto.ThinItalic
        };

        public int Compare(string x, string y) => Rank(x).CompareTo(Rank(y));

        /// <summary>
        /// A null or unlisted font gets rank 12, the array length, so all such fonts tie with each
        /// other. For example, Rank(Roboto.Medium) is 4, so comparing Medium with an unknown name
        /// gives 4.CompareTo(12) = -1.
        /// </summary>
        private static int Rank(string font)
        {
            var index = font == null ? -1 : Array.IndexOf(FontsOrderByBoldness, font);
            return index < 0 ? FontsOrderByBoldness.Length : index;
        }
    }
}
