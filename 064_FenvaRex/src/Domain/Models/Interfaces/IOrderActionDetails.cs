/*
 * Exposes an order action's profit and loss and its action type.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IOrderActionDetails
    {
        decimal ProfitAndLoss { get; }

        OrderActionType OrderActionType { get; }
    }
}
