/*
 * Carries the appearance settings of a segmented control: regular and selected fonts, sizes,
 * padding, font shrink limits, button sizing mode, alignment, and a color map per ButtonState.
 * Every setting except ColorScheme is write-only and is stored in a private field that this class
 * never exposes.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Schemes.Buttons;

namespace FenvaRex.Mobile.Core.Schemes.Selectors.SegmentedControls
{
    public class SegmentedControlScheme
    {
        string font;
        string selectedFont;
        int fontSize;
        int cornerRadius;
        int borderWidth;
        int minWidth;
        int height;
        int textPadding;
        int minFontSize;
        int fontGranularity;
        SegmentedControlButtonSize buttonSize;
        SegmentedControlAlignment alignment;

        /// <summary>
        /// Public field with no null check. A scheme may map only some ButtonState values; the
        /// shown presets fill Normal and Selected.
        /// </summary>
        public Dictionary<ButtonState, ButtonColorScheme> ColorScheme;

        public string Font
        {
            // Null is rejected with an ArgumentNullException that carries no parameter name; an
            // empty string is accepted.
            set => font = value ?? throw new ArgumentNullException();
        }

        public string SelectedFont
        {
            set => selectedFont = value ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// The numeric setters store any int unchecked, so zero or negative sizes pass through.
        /// </summary>
        public int FontSize
        {
            set => fontSize = value;
        }

        public int CornerRadius
        {
            set => cornerRadius = value;
        }
        public int BorderWidth
        {
            set => borderWidth = value;
        }
        public int MinWidth
        {
            set => minWidth = value;
        }
        public int Height
        {
            set => height = value;
        }
        public int TextPadding
        {
            set => textPadding = value;
        }

        public int MinFontSize
        {
            set => minFontSize = value;
        }
        public int FontGranularity
        {
            set => fontGranularity = value;
        }

        public SegmentedControlButtonSize ButtonSize
        {
            set => buttonSize = value;
        }
        public SegmentedControlAlignment Alignment
        {
            set => alignment = value;
        }
    }
}
