using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    /// <summary>
    ///     One of the server's interesting items (a client setting): its key and its text.
    /// </summary>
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
}
