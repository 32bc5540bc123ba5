/*
 * Maps every LabelStyle value to a LabelScheme. All schemes share the same neutral text colour,
 * regular Roboto font and default size, and a style whose name ends in "Superscript" is marked as
 * superscript.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Resources.Themes;
using FenvaRex.Mobile.Core.Schemes.Fonts;
using FenvaRex.Mobile.Core.Schemes.Labels;

namespace FenvaRex.Mobile.Core.Schemes
{
    public static class Schemes
    {
        private const string SuperscriptStyleSuffix = "Superscript";

        /// <summary>
        /// Distinct drops enum names that share a numeric value, because ToDictionary throws on a
        /// duplicate key. A style named, say, "CaptionSuperscript" gets IsSuperscript true.
        /// </summary>
        public static readonly IReadOnlyDictionary<LabelStyle, LabelScheme> Label = Enum.GetValues<LabelStyle>()
            .Distinct()
            .ToDictionary(style => style, style => new LabelScheme
            {
                TextColor = ThemeColors.NeutralTextColor,
                Font = Roboto.Regular,
                FontSize = FontSize.DefaultSize,
                IsSuperscript = style.ToString().EndsWith(SuperscriptStyleSuffix)
            });
    }
}
