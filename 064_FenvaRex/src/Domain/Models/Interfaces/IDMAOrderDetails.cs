/*
 * Adds a client order id to order details for DMA orders.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IDMAOrderDetails : IOrderDetails
    {
        string ClientOrderId { get; }
    }
}
