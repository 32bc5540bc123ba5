/*
 * Shows an order-filled dialog for a given order change notification, as an awaitable task.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;

namespace SOLRIRO.TradeTicketV2.Application.Services.Dialog
{
    public interface IOrdersV2DialogService
    {
        Task ShowOrderFilled(OrderV2Change change);
    }
}
