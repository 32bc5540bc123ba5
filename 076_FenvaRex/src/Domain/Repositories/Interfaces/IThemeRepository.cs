/*
 * Exposes the current theme and colours indexed by string key.
 */
using System.Drawing;
using FenvaRex.Mobile.Core.Enums.Theme;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IThemeRepository
{
    Theme CurrentTheme { get; }

    Color this[string colorKey] { get; }
}
