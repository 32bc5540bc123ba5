/*
 * Resolves the registered localization provider from MvvmCross on each access.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross;

namespace FenvaRex.Mobile.Core.Localization
{
    public static class LocalizationProviderLocator
    {
        public static ILocalizationProvider LocalizationProvider => Mvx.IoCProvider.Resolve<ILocalizationProvider>();
    }
}
