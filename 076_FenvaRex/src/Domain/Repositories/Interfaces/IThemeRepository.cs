using System.Drawing;
using FenvaRex.Mobile.Core.Enums.Theme;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    /// <summary>Host-facing: the theme the app is shown in (the device's light or dark mode) and its colours by key.</summary>
    public interface IThemeRepository
    {
        Theme CurrentTheme { get; }

        /// <summary>The platform's colour of the given key (e.g. "chartBackgroundColor") in the current theme.</summary>
        Color this[string colorKey] { get; }
    }
}
