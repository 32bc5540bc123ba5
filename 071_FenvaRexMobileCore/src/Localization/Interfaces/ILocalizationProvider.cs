/*
 * Looks up localized text by key, with optional format arguments.
 */
namespace FenvaRex.Mobile.Core.Localization.Interfaces
{
    public interface ILocalizationProvider
    {
        string this[string key] { get; }

        string GetText(string key, params object[] args);
    }
}
