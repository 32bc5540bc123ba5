/*
 * Supplies one shared scheme for a signal status view: a label style plus a tint color for each
 * integer state.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Schemes.Common;

namespace FenvaRex.Mobile.Core.Schemes.SignalStatus
{
    public class SignalStatusViewScheme
    {
        LabelStyle labelStyle;
        /// <summary>
        /// Keyed by plain ints rather than an enum; the setter rejects null.
        /// </summary>
        Dictionary<int, string> statefulSignalStateIconTint;

        public LabelStyle LabelStyle
        {
            set => labelStyle = value;
        }
        public Dictionary<int, string> StatefulSignalStateIconTint
        {
            set => statefulSignalStateIconTint = value ?? throw new ArgumentNullException();
        }
    }

    public static class SignalStatusViewSchemes
    {
        /// <summary>
        /// Only keys 0 through 4 are mapped. Keys 0 and 1 share DefaultTint, while 2, 3 and 4 each
        /// get their own tint.
        /// </summary>
        public static readonly SignalStatusViewScheme Standard = new SignalStatusViewScheme
        {
            LabelStyle = LabelStyle.TinyCenteredBoldWhiteColor,
            StatefulSignalStateIconTint = new Dictionary<int, string>
            {
                { 0, Colors.DefaultTint },
                { 1, Colors.DefaultTint },
                { 2, Colors.StreamingDarkBlue },
                { 3, Colors.StreamingTint },
                { 4, Colors.PollingTint }
            }
        };
    }

}
