namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    /// <summary>A presentation object that shows the localized text of <see cref="TranslationId"/>.</summary>
    public abstract class TextPOBase : POBase
    {
        public abstract string TranslationId { get; }

        public string Text => LocalizationProvider[TranslationId];
    }
}
