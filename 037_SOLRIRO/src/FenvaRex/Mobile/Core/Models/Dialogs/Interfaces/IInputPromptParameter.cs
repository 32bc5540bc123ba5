namespace FenvaRex.Mobile.Core.Models.Dialogs.Interfaces
{
    /// <summary>What an input prompt shows: its title and the title of its submit button.</summary>
    public interface IInputPromptParameter
    {
        string Title { get; }

        string ButtonTitle { get; }
    }
}
