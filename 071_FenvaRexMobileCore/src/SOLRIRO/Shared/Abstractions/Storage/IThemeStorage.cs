/*
 * Gets and sets the up/down theme preference.
 */
using FenvaRex.Mobile.Core.Enums.Theme;

namespace SOLRIRO.Shared.Abstractions.Storage
{
    public interface IThemeStorage
    {
        UpDownTheme UpDownTheme { get; set; }
    }
}
