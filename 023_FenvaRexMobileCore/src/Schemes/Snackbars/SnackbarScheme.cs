/*
 * Defines the layout, font, shadow and colors of a snackbar, and offers three shared presets
 * through checked getters. The presets differ in only three values: LongText allows 5 lines
 * instead of 2, and MessagesV2Text uses Shadow.Small and SnackbarInfoAlert for Info. Every other
 * margin, size and font value matches. Static fields initialize in textual order on first use of
 * SnackbarSchemes, and a null passed to a guarded setter there throws inside the type initializer.
 */
using System;
using System.Collections.Immutable;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Schemes.Labels;

namespace FenvaRex.Mobile.Core.Schemes.Snackbars
{
    public class SnackbarScheme
    {
        /// <summary>
        /// Each preset passes LongButtonLetterThreshold = 10 itself. The field below has no
        /// initializer, so a scheme built without that setter holds 0, not this value.
        /// </summary>
        const int DefaultLongButtonLetterThreshold = 10;

        ButtonStyle buttonStyle;
        /// <summary>
        /// Shadow must be a reference type for the null-coalescing throw in its setter; the presets
        /// use Shadow.None and Shadow.Small.
        /// </summary>
        Shadow shadow;
        string font;
        int fontGranularity;
        int minFontSize;
        int fontSize;
        int iconWidth;
        int iconHeight;
        int maxNumberOfLines;
        int textMarginToStart;
        int textMarginToEnd;
        int textMarginToButton;
        int textMarginToIcon;
        int textVerticalMargin;
        int iconMarginToStart;
        int longButtonMarginToText;
        int longButtonMarginToBottom;
        int buttonMarginToTop;
        int longButtonLetterThreshold;

        /// <summary>
        /// Set only through the SnackbarColorScheme property, which, unlike the other guarded
        /// setters, names its parameter in the exception.
        /// </summary>
        SnackbarColorScheme snackbarColorScheme;

        public ButtonStyle ButtonStyle
        {
            set => buttonStyle = value;
        }

        public Shadow Shadow
        {
            set => shadow = value ?? throw new ArgumentNullException();
        }

        public string Font
        {
            set => font = value ?? throw new ArgumentNullException();
        }
        public int FontGranularity
        {
            set => fontGranularity = value;
        }
        public int MinFontSize
        {
            set => minFontSize = value;
        }
        public int FontSize
        {
            set => fontSize = value;
        }
        public int IconWidth
        {
            set => iconWidth = value;
        }
        public int IconHeight
        {
            set => iconHeight = value;
        }
        /// <summary>
        /// The presets use 2 (Normal and MessagesV2Text) or 5 (LongText); the setter accepts any
        /// int, including 0.
        /// </summary>
        public int MaxNumberOfLines
        {
            set => maxNumberOfLines = value;
        }
        /// <summary>
        /// Margins and sizes are plain ints with no range checks. Every preset uses 20 for the text
        /// and icon margins, 16 vertically, and 8 for the button margins.
        /// </summary>
        public int TextMarginToStart
        {
            set => textMarginToStart = value;
        }
        public int TextMarginToEnd
        {
            set => textMarginToEnd = value;
        }
        public int TextMarginToButton
        {
            set => textMarginToButton = value;
        }
        public int TextMarginToIcon
        {
            set => textMarginToIcon = value;
        }
        public int TextVerticalMargin
        {
            set => textVerticalMargin = value;
        }
        public int IconMarginToStart
        {
            set => iconMarginToStart = value;
        }
        public int LongButtonMarginToText
        {
            set => longButtonMarginToText = value;
        }
        public int LongButtonMarginToBottom
        {
            set => longButtonMarginToBottom = value;
        }
        public int ButtonMarginToTop
        {
            set => buttonMarginToTop = value;
        }
        public int LongButtonLetterThreshold
        {
            set => longButtonLetterThreshold = value;
        }

        public SnackbarColorScheme SnackbarColorScheme
        {
            set => snackbarColorScheme = value ?? throw new ArgumentNullException(nameof(value));
        }
    }

    /// <summary>
    /// Keeps the presets in private fields and exposes them through getters. Each getter returns
    /// the same instance on every call, so changes made through that instance's setters reach all
    /// callers.
    /// </summary>
    public static class SnackbarSchemes
    {
        /// <summary>
        /// Baseline preset: no shadow, at most 2 lines of text, and Info drawn in SnackbarInfo.
        /// </summary>
        static readonly SnackbarScheme normal = new SnackbarScheme
        {
            ButtonStyle = ButtonStyle.Snackbar,
            Shadow = Shadow.None,
            Font = "ArialMT",
            FontGranularity = 3,
            MinFontSize = 9,
            FontSize = 11,
            IconWidth = 32,
            IconHeight = 32,
            MaxNumberOfLines = 2,
            TextMarginToStart = 20,
            TextMarginToEnd = 20,
            TextMarginToButton = 20,
            TextMarginToIcon = 20,
            TextVerticalMargin = 16,
            IconMarginToStart = 20,
            LongButtonMarginToText = 8,
            LongButtonMarginToBottom = 8,
            ButtonMarginToTop = 8,
            LongButtonLetterThreshold = 10,
            SnackbarColorScheme = new SnackbarColorScheme
            {
                Alert = Colors.SnackbarAlert,
                Warning = Colors.SnackbarWarning,
                Info = Colors.SnackbarInfo,
                BackToTheApp = Colors.SnackbarOrderFill
            }
        };

        /// <summary>
        /// Identical to normal except that MaxNumberOfLines is 5. It builds its own
        /// SnackbarColorScheme, so it shares no color object with normal.
        /// </summary>
        static readonly SnackbarScheme longText = new SnackbarScheme
        {
            ButtonStyle = ButtonStyle.Snackbar,
            Shadow = Shadow.None,
            Font = "ArialMT",
            FontGranularity = 3,
            MinFontSize = 9,
            FontSize = 11,
            IconWidth = 32,
            IconHeight = 32,
            MaxNumberOfLines = 5,
            TextMarginToStart = 20,
            TextMarginToEnd = 20,
            TextMarginToButton = 20,
            TextMarginToIcon = 20,
            TextVerticalMargin = 16,
            IconMarginToStart = 20,
            LongButtonMarginToText = 8,
            LongButtonMarginToBottom = 8,
            ButtonMarginToTop = 8,
            LongButtonLetterThreshold = 10,
            SnackbarColorScheme = new SnackbarColorScheme
            {
                Alert = Colors.SnackbarAlert,
                Warning = Colors.SnackbarWarning,
                Info = Colors.SnackbarInfo,
                BackToTheApp = Colors.SnackbarOrderFill
            }
        };

        /// <summary>
        /// Identical to normal except for Shadow.Small and Info = SnackbarInfoAlert.
        /// </summary>
        static readonly SnackbarScheme messagesV2Text = new SnackbarScheme
        {
            ButtonStyle = ButtonStyle.Snackbar,

            Shadow = Shadow.Small,
            Font = "ArialMT",
            FontGranularity = 3,
            MinFontSize = 9,
            FontSize = 11,
            IconWidth = 32,
            IconHeight = 32,
            MaxNumberOfLines = 2,
            TextMarginToStart = 20,
            TextMarginToEnd = 20,
            TextMarginToButton = 20,
            TextMarginToIcon = 20,
            TextVerticalMargin = 16,
            IconMarginToStart = 20,
            LongButtonMarginToText = 8,
            LongButtonMarginToBottom = 8,
            ButtonMarginToTop = 8,
            LongButtonLetterThreshold = 10,
            SnackbarColorScheme = new SnackbarColorScheme
            {
                Alert = Colors.SnackbarAlert,
                Warning = Colors.SnackbarWarning,
                Info = Colors.SnackbarInfoAlert,
                BackToTheApp = Colors.SnackbarOrderFill
            }
        };

        public static SnackbarScheme LongText
        {
            get
            {
                // The field is assigned during type initialization, so this throw, which names the
                // field, runs only if the reference is null. A failure inside the initializer
                // surfaces as TypeInitializationException before any getter runs.
                if (longText == null)
                {
                    throw new ArgumentNullException(nameof(longText));
                }

                return longText;
            }
        }

        public static SnackbarScheme MessagesV2Text
        {
            get
            {
                if (messagesV2Text == null)
                {
                    throw new ArgumentNullException(nameof(messagesV2Text));
                }

                return messagesV2Text;
            }
        }

        public static SnackbarScheme Normal
        {
            get
            {
                if (normal == null)
                {
                    throw new ArgumentNullException(nameof(normal));
                }

                return normal;
            }
        }
    }
}
