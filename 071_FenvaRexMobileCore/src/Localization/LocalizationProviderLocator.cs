using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross;

namespace FenvaRex.Mobile.Core.Localization
{
    /// <summary>The app's localization provider for static code that gets no constructor injection.</summary>
    public static class LocalizationProviderLocator
    {
        public static ILocalizationProvider LocalizationProvider => Mvx.IoCProvider.Resolve<ILocalizationProvider>();
    }
}
