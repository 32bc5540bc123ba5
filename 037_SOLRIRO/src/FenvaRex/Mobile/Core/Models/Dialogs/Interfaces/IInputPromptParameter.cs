/*
 * Title and button text an input prompt dialog needs.
 */
namespace FenvaRex.Mobile.Core.Models.Dialogs.Interfaces
{
    public interface IInputPromptParameter
    {
        string Title { get; }

        string ButtonTitle { get; }
    }
}
