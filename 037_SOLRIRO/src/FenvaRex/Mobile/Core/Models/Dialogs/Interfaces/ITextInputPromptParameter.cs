/*
 * Input prompt parameters extended with placeholder text.
 */
namespace FenvaRex.Mobile.Core.Models.Dialogs.Interfaces
{
    public interface ITextInputPromptParameter : IInputPromptParameter
    {
        string Placeholder { get; }
    }
}
