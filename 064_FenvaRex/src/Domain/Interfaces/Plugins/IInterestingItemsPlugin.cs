/*
 * Declares keyed lookups of string settings, also read as bool or int, plus a hedge flag.
 */
namespace FenvaRex.Domain.Interfaces.Plugins
{
    public interface IInterestingItemsPlugin
    {
        bool IsHedgeAllowed { get; }

        string GetItem(string key);

        bool GetItemAsBool(string key);

        int GetItemAsInt(string key);
    }
}
