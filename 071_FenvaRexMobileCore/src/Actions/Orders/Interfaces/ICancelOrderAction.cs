/*
 * A result action that takes an order id and its market id, in a record nested in the interface,
 * and returns a trade order.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;

namespace FenvaRex.Mobile.Core.Actions.Orders.Interfaces
{
    public interface ICancelOrderAction : IGuardedResultAction<ICancelOrderAction.Parameter, ITradeOrder>
    {
        public record Parameter(OrderId OrderId, MarketId MarketId);
    }
}
