/*
 * Minimal change notice carrying only an order id and a reason id.
 */
namespace FenvaRex.Domain.ChangesNotifications;

public class OrdersChange
{
    public int OrderId { get; set; }
    public int ReasonId { get; set; }
}
