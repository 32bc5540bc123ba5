/*
 * Immutable key and text value pair; InterestingItemsRepository stores these keyed
 * case-insensitively.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models;

public class InterestingItem : IInterestingItem
{
    public InterestingItem(string key, string value)
    {
        Key = key;
        Value = value;
    }

    public string Key { get; }

    public string Value { get; }
}
