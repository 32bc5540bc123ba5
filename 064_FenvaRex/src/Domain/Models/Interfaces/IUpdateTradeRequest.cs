/*
 * A trade request that targets an existing order by id.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IUpdateTradeRequest : ITradeRequest
    {
        int OrderId { get; }
    }
}
