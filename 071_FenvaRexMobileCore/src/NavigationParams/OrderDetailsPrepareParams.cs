using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    /// <summary>The ticket's parameters for an order that is open: its order segment, in the edit state.</summary>
    public class OrderDetailsPrepareParams : ITransactionPrepareParams
    {
        public OrderDetailsPrepareParams(IOrder order)
        {
            Order = order;
            Market = order.Market;
            Direction = order.Direction;
            Quantity = order.Quantity?.Value;
        }

        public IMarket Market { get; }
        public Direction Direction { get; }
        public decimal? Quantity { get; }
        public State State => State.Edit;
        public TransactionGeneralType TransactionGeneralType => TransactionGeneralType.Order;
        public IOrder Order { get; }
    }
}
