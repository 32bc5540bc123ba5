/*
 * Defines a search bar's look in two types. SearchBarColorScheme holds one set of colour keys.
 * SearchBarScheme maps each SearchBarState to such a set and to spacing, margin and corner values,
 * alongside one font, one font size and four icons. Because only the per-state values are looked
 * up by state, a state can differ in colour and layout while the text and icons stay the same
 * across states. Every property is write-only.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;

namespace FenvaRex.Mobile.Core.Schemes.SearchBar
{
    /// <summary>
    /// One set of colour keys, as strings, for a single state; the pressed key for the action icons
    /// sits beside the normal one.
    /// </summary>
    public class SearchBarColorScheme
    {
        private string backgroundColorKey;
        private string placeholderColorKey;
        private string queryColorKey;
        private string searchIconColorKey;
        private string separatorColorKey;
        private string actionIconsColorKey;
        private string actionIconsPressedColorKey;

        public string BackgroundColorKey { set => backgroundColorKey = value; }
        public string PlaceholderColorKey { set => placeholderColorKey = value; }
        public string QueryColorKey { set => queryColorKey = value; }
        public string SearchIconColorKey { set => searchIconColorKey = value; }
        public string SeparatorColorKey { set => separatorColorKey = value; }
        public string ActionIconsColorKey { set => actionIconsColorKey = value; }
        public string ActionIconsPressedColorKey { set => actionIconsPressedColorKey = value; }
    }

    public class SearchBarScheme
    {
        /// <summary>
        /// Each dictionary here is keyed by SearchBarState and stored by reference, so a caller
        /// editing a dictionary it still holds changes this scheme too.
        /// </summary>
        private Dictionary<SearchBarState, SearchBarColorScheme> searchBarColorScheme;
        private string font;
        private int fontSize;
        private string searchIcon;
        private string backIcon;
        private string clearIcon;
        private string filtersIcon;
        /// <summary>
        /// There are seven integer maps, one per layout measure, and each is filled separately, so
        /// the set of states covered can differ from map to map.
        /// </summary>
        private Dictionary<SearchBarState, int> verticalMargin;
        private Dictionary<SearchBarState, int> cornerRadius;
        private Dictionary<SearchBarState, int> iconToTextSpacing;
        private Dictionary<SearchBarState, int> clearIconToSeparatorSpacing;
        private Dictionary<SearchBarState, int> filtersIconToSeparatorSpacing;
        private Dictionary<SearchBarState, int> startMargin;
        private Dictionary<SearchBarState, int> endMargin;

        public Dictionary<SearchBarState, SearchBarColorScheme> SearchBarColorScheme { set => searchBarColorScheme = value; }
        public string Font {set => font = value;}
        public int FontSize { set => fontSize = value; }
        public string SearchIcon { set => searchIcon = value; }
        public string BackIcon { set => backIcon = value; }
        public string ClearIcon { set => clearIcon = value; }
        public string FiltersIcon { set => filtersIcon = value; }
        public Dictionary<SearchBarState, int> VerticalMargin { set => verticalMargin = value; }
        public Dictionary<SearchBarState, int> CornerRadius { set => cornerRadius = value; }
        public Dictionary<SearchBarState, int> IconToTextSpacing { set => iconToTextSpacing = value; }
        public Dictionary<SearchBarState, int> ClearIconToSeparatorSpacing { set => clearIconToSeparatorSpacing = value; }
        public Dictionary<SearchBarState, int> FiltersIconToSeparatorSpacing { set => filtersIconToSeparatorSpacing = value; }
        public Dictionary<SearchBarState, int> StartMargin { set => startMargin = value; }
        public Dictionary<SearchBarState, int> EndMargin { set => endMargin = value; }
    }
}
