/*
 * Base class that gives validator factories access to a localization provider.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Validators.Abstractions
{
    public abstract class ValidatorFactory
    {
        protected ValidatorFactory(ILocalizationProvider localizationProvider)
        {
            LocalizationProvider = localizationProvider;
        }

        protected ILocalizationProvider LocalizationProvider { get; }
    }
}
