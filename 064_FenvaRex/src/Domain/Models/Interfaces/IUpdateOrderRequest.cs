/*
 * An order request that targets an existing order by id.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IUpdateOrderRequest : IOrderRequest
    {
        int OrderId { get; }
    }
}
