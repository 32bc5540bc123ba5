/*
 * Holds the look of one button style: colors per button state, font, font size, minimum font size
 * and font granularity, corner radius, border, size, icon size and placement, margins, shadow,
 * underline, line limit, badge, text alignment and a gradient flag. Every value goes in through a
 * setter-only property into a private field. The object is created empty and filled by an object
 * initializer, as ButtonSchemes does. Any property an initializer leaves out keeps its C# default,
 * such as 0 for Width or MaxNumberOfLines, false for the flags and null for reference types.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Schemes.Common;

namespace FenvaRex.Mobile.Core.Schemes.Buttons;

public class ButtonScheme
{
    /// <summary>
    /// Maps each ButtonState to its own ButtonColorScheme. The dictionary is stored by reference,
    /// so schemes given the same dictionary share it.
    /// </summary>
    Dictionary<ButtonState, ButtonColorScheme> _buttonColorScheme;
    /// <summary>
    /// The explicit null is the same value the field would have without an initializer.
    /// </summary>
    string _font = null;
    /// <summary>
    /// In ButtonSchemes, only the welcome screen start-investing and login styles set this and
    /// MinFontSize, to 1 and 10 respectively; everywhere else both stay 0.
    /// </summary>
    int _fontGranularity;
    int _minFontSize;
    int _fontSize;
    int _cornerRadius;
    int _borderWidth;
    int _width;
    int _height;
    int _iconWidth;
    int _iconHeight;
    int _titleHorizontalMargin;
    Shadow _shadow;
    bool _hasUnderline;
    bool _iconOnly;
    IconPosition _iconPosition;
    int _iconToTitleMargin;
    int _iconMargin;
    int _maxNumberOfLines;
    BadgeScheme _badgeScheme;
    ButtonHorizontalTextAlignment _alignment;
    bool _isGradientBackground;

    public Dictionary<ButtonState, ButtonColorScheme> ButtonColorScheme
    {
        set
        {
            _buttonColorScheme = value;
        }
    }
    public string Font
    {
        set
        {
            _font = value;
        }
    }
    public int FontGranularity
    {
        set
        {
            _fontGranularity = value;
        }
    }
    public int MinFontSize
    {
        set
        {
            _minFontSize = value;
        }
    }
    public int FontSize
    {
        set
        {
            _fontSize = value;
        }
    }
    public int CornerRadius
    {
        set
        {
            _cornerRadius = value;
        }
    }
    public int BorderWidth
    {
        set
        {
            _borderWidth = value;
        }
    }
    public int Width
    {
        set
        {
            _width = value;
        }
    }
    public int Height
    {
        set
        {
            _height = value;
        }
    }
    public int IconWidth
    {
        set
        {
            _iconWidth = value;
        }
    }
    public int IconHeight
    {
        set
        {
            _iconHeight = value;
        }
    }
    public int TitleHorizontalMargin
    {
        set
        {
            _titleHorizontalMargin = value;
        }
    }
    public Shadow Shadow
    {
        set
        {
            _shadow = value;
        }
    }
    public bool HasUnderline
    {
        set
        {
            _hasUnderline = value;
        }
    }
    public bool IconOnly
    {
        set
        {
            _iconOnly = value;
        }
    }
    public IconPosition IconPosition
    {
        set
        {
            _iconPosition = value;
        }
    }
    public int IconToTitleMargin
    {
        set
        {
            _iconToTitleMargin = value;
        }
    }
    public int IconMargin
    {
        set
        {
            _iconMargin = value;
        }
    }
    public int MaxNumberOfLines
    {
        set
        {
            _maxNumberOfLines = value;
        }
    }
    public BadgeScheme BadgeScheme
    {
        set
        {
            _badgeScheme = value;
        }
    }
    public ButtonHorizontalTextAlignment Alignment
    {
        set
        {
            _alignment = value;
        }
    }
    public bool IsGradientBackground
    {
        set
        {
            _isGradientBackground = value;
        }
    }
    /// <summary>
    /// Assigns nothing, so every field keeps its default until the object initializer fills it.
    /// </summary>
    public ButtonScheme() { }
}
