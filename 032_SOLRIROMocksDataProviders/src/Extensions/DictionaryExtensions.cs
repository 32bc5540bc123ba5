/*
 * Adds a typed value lookup to dictionaries with string keys and object values.
 */
namespace SOLRIRO.Mocks.DataProviders.Extensions;

public static class DictionaryExtensions
{
    public static T? TryGetValue<T>(this Dictionary<string, object> dictionary, string key)
    {
        dictionary.TryGetValue(key, out var value);
        // An absent key or null value returns default; a value of the wrong type throws
        // InvalidCastException.
        return value is null ? default : (T)value;
    }
}
