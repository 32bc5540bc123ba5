/*
 * Immutable title and button title for an input prompt dialog; values are stored as given, null
 * included.
 */
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Dialogs
{
    public class InputPromptParameter : IInputPromptParameter
    {
        public InputPromptParameter(string title, string buttonTitle)
        {
            Title = title;
            ButtonTitle = buttonTitle;
        }

        public string Title { get; }

        public string ButtonTitle { get; }
    }
}
