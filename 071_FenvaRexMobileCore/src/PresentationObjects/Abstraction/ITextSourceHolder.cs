/*
 * Exposes the localization provider that an implementer uses to turn keys into display text.
 */
using FenvaRex.Mobile.Core.Localization.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    public interface ITextSourceHolder
    {
        ILocalizationProvider LocalizationProvider { get; }
    }
}
