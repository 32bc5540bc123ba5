/*
 * Adds a placeholder to the base prompt parameters. The constructor order is title, placeholder,
 * button title, whereas the base takes title, then button title.
 */
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt
{
    public class TextInputPromptParameter : InputPromptParameter, ITextInputPromptParameter
    {
        public TextInputPromptParameter(string title, string placeholder, string buttonTitle) : base(title, buttonTitle)
        {
            Placeholder = placeholder;
        }

        public string Placeholder { get; }
    }
}
