using FenvaRex.Mobile.Core.Localization.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    /// <summary>An object whose views take their texts from <see cref="LocalizationProvider"/>.</summary>
    public interface ITextSourceHolder
    {
        ILocalizationProvider LocalizationProvider { get; }
    }
}
