using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class OrderActionDetails : IOrderActionDetails
    {
        public OrderActionDetails(decimal profitAndLoss, OrderActionType orderActionType = OrderActionType.Unknown)
        {
            ProfitAndLoss = profitAndLoss;
            OrderActionType = orderActionType;
        }

        public decimal ProfitAndLoss { get; }

        public OrderActionType OrderActionType { get; }
    }
}
