/*
 * Typed key-value store: read with a fallback default, or write a value under a key.
 */
namespace SOLRIRO.Shared.Abstractions.Storage
{
    public interface IStorage
    {
        T GetValueOrDefault<T>(string key, T defaultValue = default);

        void AddOrUpdateValue<T>(string key, T value);

        void Set<T>(string key, T value);

        void Store<T>(string key, T value);

        void StoreBool(string key, bool value);
    }
}
