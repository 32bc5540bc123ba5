/*
 * Defines five shared, preset SegmentedControlScheme instances that differ mainly in height,
 * alignment, button sizing, padding and colors. Each one is built by an object initializer when
 * the class is first used, so the setters run in the order written. A null Font or SelectedFont
 * would throw inside the static initializer and surface as a TypeInitializationException. Every
 * caller gets the same instance per field; readonly fixes only the reference, so changing
 * ColorScheme on a preset changes it for every reader.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Schemes.Buttons;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Schemes.Selectors.SegmentedControls;

namespace FenvaRex.Mobile.Core.Schemes.Selectors
{
    /// <summary>
    /// Each preset builds its own dictionary and ButtonColorScheme objects, so editing one preset's
    /// colors does not affect another preset.
    /// </summary>
    public static class SegmentedControlSchemes
    {
        /// <summary>
        /// The only preset with text-based button sizing and a MinWidth of 131; the others use 0.
        /// In the Normal state the background is ToggleButtonSelectedFill and the text is
        /// ToggleButtonSelectedValue. Selected flips to a white background and uses that fill as
        /// the text color.
        /// </summary>
        public static readonly SegmentedControlScheme ListSelectorSegmentedControl = new SegmentedControlScheme
        {
            ColorScheme = new Dictionary<ButtonState, ButtonColorScheme>
            {
                { ButtonState.Normal, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.ToggleButtonSelectedFill,
                        ForegroundColor = Colors.ToggleButtonSelectedValue,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                },
                { ButtonState.Selected, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.White,
                        ForegroundColor = Colors.ToggleButtonSelectedFill,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                }
            },
            Font = "ArialMT",
            SelectedFont = "Arial-BoldMT",
            FontSize = 15,
            CornerRadius = 4,
            BorderWidth = 1,
            MinWidth = 131,
            Height = 31,
            ButtonSize = SegmentedControlButtonSize.TextBased,
            Alignment = SegmentedControlAlignment.Left,
            MinFontSize = 13,
            FontGranularity = 2,
            TextPadding = 8
        };

        /// <summary>
        /// Grey outline on white when Normal, white on pink when Selected. ButtonSize and Alignment
        /// are never set here, so those private fields keep the zero value of their enum types. It
        /// is also the smallest preset: height 22, font 14 with minimum 12 and granularity 1,
        /// padding 5.
        /// </summary>
        public static readonly SegmentedControlScheme MiniTradeSegmentedControl = new SegmentedControlScheme
        {
            ColorScheme = new Dictionary<ButtonState, ButtonColorScheme>
            {
                {
                    ButtonState.Normal, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.White,
                        ForegroundColor = Colors.TextGrey,
                        BorderColor = Colors.TextGrey
                    }
                },
                {
                    ButtonState.Selected, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.TextPink,
                        ForegroundColor = Colors.White,
                        BorderColor = Colors.TextPink
                    }
                }
            },
            Font = "ArialMT",
            SelectedFont = "Arial-BoldMT",
            FontSize = 14,
            CornerRadius = 2,
            BorderWidth = 1,
            MinWidth = 0,
            Height = 22,
            MinFontSize = 12,
            FontGranularity = 1,
            TextPadding = 5
        };

        /// <summary>
        /// Identical to SlimSegmentedControl except that Alignment is Right. Both are 33 high, with
        /// equal-width buttons and padding 5.
        /// </summary>
        public static readonly SegmentedControlScheme SlimRightSegmentedControl = new SegmentedControlScheme
        {
            ColorScheme = new Dictionary<ButtonState, ButtonColorScheme>
            {
                {
                    ButtonState.Normal, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.ToggleButtonSelectedFill,
                        ForegroundColor = Colors.ToggleButtonSelectedValue,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                },
                {
                    ButtonState.Selected, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.White,
                        ForegroundColor = Colors.ToggleButtonSelectedFill,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                }

            },
            Font = "ArialMT",
            SelectedFont = "Arial-BoldMT",
            FontSize = 15,
            CornerRadius = 4,
            BorderWidth = 1,
            MinWidth = 0,
            Height = 33,
            ButtonSize = SegmentedControlButtonSize.Equal,
            Alignment = SegmentedControlAlignment.Right,
            MinFontSize = 13,
            FontGranularity = 2,
            TextPadding = 5
        };

        /// <summary>
        /// Differs from StandardSegmentedControl only in height (33 instead of 40) and text padding
        /// (5 instead of 8).
        /// </summary>
        public static readonly SegmentedControlScheme SlimSegmentedControl = new SegmentedControlScheme
        {
            ColorScheme = new Dictionary<ButtonState, ButtonColorScheme>
            {
                {
                    ButtonState.Normal, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.ToggleButtonSelectedFill,
                        ForegroundColor = Colors.ToggleButtonSelectedValue,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                },
                {
                    ButtonState.Selected, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.White,
                        ForegroundColor = Colors.ToggleButtonSelectedFill,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                }
            },
            Font = "ArialMT",
            SelectedFont = "Arial-BoldMT",
            FontSize = 15,
            CornerRadius = 4,
            BorderWidth = 1,
            MinWidth = 0,
            Height = 33,
            ButtonSize = SegmentedControlButtonSize.Equal,
            Alignment = SegmentedControlAlignment.Left,
            MinFontSize = 13,
            FontGranularity = 2,
            TextPadding = 5
        };

        /// <summary>
        /// The tallest equal-width preset at 40. It shares fonts, colors, corner radius 4 and
        /// FontSize 15 / MinFontSize 13 / granularity 2 with ListSelectorSegmentedControl and both
        /// Slim presets.
        /// </summary>
        public static readonly SegmentedControlScheme StandardSegmentedControl = new SegmentedControlScheme
        {
            ColorScheme = new Dictionary<ButtonState, ButtonColorScheme>
            {
                {
                    ButtonState.Normal, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.ToggleButtonSelectedFill,
                        ForegroundColor = Colors.ToggleButtonSelectedValue,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                },
                {
                    ButtonState.Selected, new ButtonColorScheme
                    {
                        BackgroundColor = Colors.White,
                        ForegroundColor = Colors.ToggleButtonSelectedFill,
                        BorderColor = Colors.ToggleButtonBorder
                    }
                }
            },
            Font = "ArialMT",
            SelectedFont = "Arial-BoldMT",
            FontSize = 15,
            CornerRadius = 4,
            BorderWidth = 1,
            MinWidth = 0,
            Height = 40,
            ButtonSize = SegmentedControlButtonSize.Equal,
            Alignment = SegmentedControlAlignment.Left,
            MinFontSize = 13,
            FontGranularity = 2,
            TextPadding = 8
        };
    }
}
