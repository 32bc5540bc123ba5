/*
 * Reads and writes the up/down theme through IStorage under a single fixed key.
 */
using FenvaRex.Mobile.Core.Enums.Theme;

namespace SOLRIRO.Shared.Abstractions.Storage
{
    public class ThemeStorage : IThemeStorage
    {
        private const string UpDownThemeKey = "UpDownTheme";

        private readonly IStorage _storage;

        public ThemeStorage(IStorage storage)
        {
            _storage = storage;
        }

        public UpDownTheme UpDownTheme
        {
            // GreenRed is passed as the default, so it is what the store returns when no theme has
            // been saved.
            get => _storage.GetValueOrDefault(UpDownThemeKey, UpDownTheme.GreenRed);
            set => _storage.AddOrUpdateValue(UpDownThemeKey, value);
        }
    }
}
