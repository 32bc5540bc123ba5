/*
 * Presentation object whose Text is the localized string for the TranslationId a subclass
 * supplies, looked up on every read.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    public abstract class TextPOBase : POBase
    {
        public abstract string TranslationId { get; }

        public string Text => LocalizationProvider[TranslationId];
    }
}
