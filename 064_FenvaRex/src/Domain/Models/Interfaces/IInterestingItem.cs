/*
 * Exposes a single string value for one item.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IInterestingItem
    {
        string Value { get; }
    }
}
