/*
 * Collects every layout, font and color setting of one banner style: a BannerColorScheme
 * reference, icon size, margins between icon, message, side note and edges, font names and sizes,
 * line limits, a default icon name, a minimum message font size and a message font granularity.
 * Each value goes in through a setter-only property and lands in a private field. The object is
 * built empty by the parameterless constructor and filled by an object initializer, as
 * BannerSchemes does. Any property an initializer skips keeps its C# default: 0 for the ints and
 * null for the strings and the color scheme.
 */
namespace FenvaRex.Mobile.Core.Schemes.Banners;

public class BannerScheme
{
    /// <summary>
    /// Holds a reference to a BannerColorScheme object, not a copy of its keys.
    /// </summary>
    BannerColorScheme _bannerColorScheme;
    int _IconWidth;
    int _IconHeight;
    int _iconToStartMargin;
    int _iconVerticalMinimumMargin;
    int _messageVerticalMargin;
    int _messageToIconMargin;
    int _messageToEndMargin;
    int _sideNoteToEndMargin;
    string _titleFont;
    string _messageFont;
    string _sideNoteFont;
    int _messageFontSize;
    int _sideNoteFontSize;
    int _sideNoteMaxNumberOfLines;
    int _messageMaxNumberOfLines;
    string _defaultIconName;
    /// <summary>
    /// In BannerSchemes, only MiniTradeAlert sets this and MessageFontGranularity; the other three
    /// styles leave both at 0.
    /// </summary>
    int _messageMinFontSize;
    int _messageFontGranularity;

    public BannerColorScheme BannerColorScheme
    {
        set
        {
            _bannerColorScheme = value;
        }
    }
    public int IconWidth
    {
        set
        {
            _IconWidth = value;
        }
    }
    public int IconHeight
    {
        set
        {
            _IconHeight = value;
        }
    }
    public int IconToStartMargin
    {
        set
        {
            _iconToStartMargin = value;
        }
    }
    public int IconVerticalMinimumMargin
    {
        set
        {
            _iconVerticalMinimumMargin = value;
        }
    }
    public int MessageVerticalMargin
    {
        set
        {
            _messageVerticalMargin = value;
        }
    }
    public int MessageToIconMargin
    {
        set
        {
            _messageToIconMargin = value;
        }
    }
    public int MessageToEndMargin
    {
        set
        {
            _messageToEndMargin = value;
        }
    }
    public int SideNoteToEndMargin
    {
        set
        {
            _sideNoteToEndMargin = value;
        }
    }
    public string TitleFont
    {
        set
        {
            _titleFont = value;
        }
    }
    public string MessageFont
    {
        set
        {
            _messageFont = value;
        }
    }
    public string SideNoteFont
    {
        set
        {
            _sideNoteFont = value;
        }
    }
    public int MessageFontSize
    {
        set
        {
            _messageFontSize = value;
        }
    }
    public int SideNoteFontSize
    {
        set
        {
            _sideNoteFontSize = value;
        }
    }
    public int SideNoteMaxNumberOfLines
    {
        set
        {
            _sideNoteMaxNumberOfLines = value;
        }
    }
    public int MessageMaxNumberOfLines
    {
        set
        {
            _messageMaxNumberOfLines = value;
        }
    }
    public string DefaultIconName
    {
        set
        {
            _defaultIconName = value;
        }
    }
    public int MessageMinFontSize
    {
        set
        {
            _messageMinFontSize = value;
        }
    }
    public int MessageFontGranularity
    {
        set
        {
            _messageFontGranularity = value;
        }
    }
    /// <summary>
    /// Assigns nothing, so every field starts at its default until the object initializer sets it.
    /// </summary>
    public BannerScheme() { }
}
