/*
 * Contract for items that expose a string Name.
 */
namespace FenvaRex.Mobile.Core.Models.Common.Interfaces
{
    public interface INamedItem
    {
        string Name { get; }
    }
}
