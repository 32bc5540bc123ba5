/*
 * Builds chart theme names; providers can be linked, each pointing to a next provider.
 */
namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface IThemeNameProvider
    {
        void SetNextThemeNameProvider(IThemeNameProvider nextThemeNameProvider);

        string ConstructThemeName();

        bool IsUpDownThemeSupported();
    }
}
