/*
 * Gives static access to the Normal search bar scheme through a get-only property.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.SearchBar
{
    public static class SearchBarSchemes
    {
        private static readonly SearchBarScheme NormalInstance;
        public static SearchBarScheme Normal { get; }
    }
}
