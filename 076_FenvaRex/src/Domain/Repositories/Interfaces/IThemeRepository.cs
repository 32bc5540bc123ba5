using FenvaRex.Mobile.Core.Enums.Theme;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    /// <summary>Host-facing: the theme the app is shown in (the device's light or dark mode).</summary>
    public interface IThemeRepository
    {
        Theme CurrentTheme { get; }
    }
}
