namespace FenvaRex.Domain.ChangesNotifications
{
    public class OrdersChange
    {
    }
}
