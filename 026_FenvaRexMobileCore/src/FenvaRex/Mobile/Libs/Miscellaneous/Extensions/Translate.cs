/*
 * Resolves the localization provider from the MvvmCross IoC container on every call and indexes it
 * by key.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross;

namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions
{
    public static class Translate
    {
        public static string String(string key) => Mvx.IoCProvider.Resolve<ILocalizationProvider>()[key];
    }
}
