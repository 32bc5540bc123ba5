/*
 * Runs dealer approval for every order of a trade order at the same time and gathers the resulting
 * order changes, leaving out null results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using MvvmCross;

namespace FenvaRex.Domain.Extensions
{
    public static class TradeOrderDealerApprovalExtensions
    {
        public static async Task<IList<OrdersChange>> HandleDealerApprovalOnClose(this ITradeOrder tradeOrder, CancellationToken cancellationToken)
        {
            // A null trade order or a null order list returns an empty list, not null.
            if (tradeOrder?.Orders == null)
            {
                return new List<OrdersChange>();
            }

            // The action is resolved from the MvvmCross container once per order, so each call
            // uses whatever instance the container returns.
            var approvals = tradeOrder.Orders.Select(order =>
                Mvx.IoCProvider.Resolve<IRunDealerApprovalResultAction>().ExecuteGuarded(order.OrderId, cancellationToken));
            return (await Task.WhenAll(approvals)).Where(change => change != null).ToList();
        }
    }
}
