/*
 * Gives access to the market an object belongs to.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IMarketHolder
    {
        IMarket Market { get; }
    }
}
