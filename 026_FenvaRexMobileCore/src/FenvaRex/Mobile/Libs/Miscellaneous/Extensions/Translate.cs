using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross;

namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

/// <summary>Localized text of a key, for code that has no localization provider injected.</summary>
public static class Translate
{
    public static string String(string key) => Mvx.IoCProvider.Resolve<ILocalizationProvider>()[key];
}
