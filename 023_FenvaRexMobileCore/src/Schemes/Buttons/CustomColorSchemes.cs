/*
 * Per-state button colour maps. Each field gets its own dictionary from Neutral, holding Normal,
 * Pressed and Disabled entries. Each entry is a separate ButtonColorScheme with neutral text,
 * background and separator-colour border keys.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Resources.Themes;

namespace FenvaRex.Mobile.Core.Schemes.Buttons
{
    public static class CustomColorSchemes
    {
        /// <summary>
        /// readonly stops these fields being reassigned, but the dictionaries stay mutable. An Add
        /// or indexer write is seen by every user of that field, though not by the other fields.
        /// </summary>
        public static readonly Dictionary<ButtonState, ButtonColorScheme> CallToActionTextColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> ImageAboveTextColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> ImageNextToTextColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> LegalDisclaimer = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> MiniErrorSecondaryCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> MiniSecondaryCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> NegativeCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> PlainTextButtonColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> PrimaryCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> PrimaryCallToActionLightShadowColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> PrimaryCallToActionTextColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> PromoScreenColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> SecondaryCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> SmallTextActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> TertiaryCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> TitleButtonColorScheme = Neutral();
        /// <summary>
        /// The fields differ only by name and hold identical colour keys. To give one button type
        /// its own look, give that field its own dictionary; changing Neutral would change all 19.
        /// </summary>
        public static readonly Dictionary<ButtonState, ButtonColorScheme> TransparentBackgroundTransparentBorderInteractiveForegroundColorScheme2 = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> TransparentBackgroundTransparentBorderInteractiveForegroundPrimaryCallToActionColorScheme = Neutral();
        public static readonly Dictionary<ButtonState, ButtonColorScheme> TransparentBackgroundTransparentBorderInteractiveForegroundSecondaryCallToActionColorScheme = Neutral();

        /// <summary>
        /// Only three states are present, so indexing with any other ButtonState throws
        /// KeyNotFoundException; TryGetValue avoids that when a lookup may miss.
        /// </summary>
        private static Dictionary<ButtonState, ButtonColorScheme> Neutral() => new Dictionary<ButtonState, ButtonColorScheme>
        {
            { ButtonState.Normal, NeutralColors() },
            { ButtonState.Pressed, NeutralColors() },
            { ButtonState.Disabled, NeutralColors() }
        };

        /// <summary>
        /// This is called once per entry, so the three states never share a scheme object, and one
        /// can be edited without touching the others.
        /// </summary>
        private static ButtonColorScheme NeutralColors() => new ButtonColorScheme
        {
            ForegroundColorKey = ThemeColors.NeutralTextColor,
            BackgroundColorKey = ThemeColors.BackgroundColor,
            BorderColorKey = ThemeColors.SeparatorColor
        };
    }
}
