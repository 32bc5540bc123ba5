/*
 * Immutable result of a trade or order instruction: the instruction's id, status, reason and error
 * text, the per-order details, the actions taken and any quote. The constructor swaps null order
 * or action lists for empty ones, so the derived flags can enumerate them without null checks.
 * Acceptance is read from the instruction status, while open, closed or cancelled state is read
 * from the order details.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class TradeOrder : ITradeOrder
    {
        public TradeOrder(int orderId, int status, int statusReason, string errorMessage, string instructionStatusReasonTranslated,
            IList<IOrderDetails> orders, IList<IOrderActionDetails> actions, IQuote quote)
        {
            OrderId = orderId;
            Status = status;
            StatusReason = statusReason;
            ErrorMessage = errorMessage;
            InstructionStatusReasonTranslated = instructionStatusReasonTranslated;
            Orders = orders ?? new List<IOrderDetails>();
            Actions = actions ?? new List<IOrderActionDetails>();
            Quote = quote;
        }

        public int OrderId { get; }
        public int Status { get; }
        public int StatusReason { get; }
        public string ErrorMessage { get; }
        public string InstructionStatusReasonTranslated { get; }
        public IList<IOrderDetails> Orders { get; }
        public IList<IOrderActionDetails> Actions { get; }
        public IQuote Quote { get; }

        public bool IsAccepted => Status is (int)InstructionStatusCode.Accepted or (int)InstructionStatusCode.Filled;
        /// <summary>
        /// True only when the first order exists, is an OrderDetails instance rather than some
        /// other IOrderDetails, and has Status equal to OrderStatus.Open; later orders are ignored.
        /// </summary>
        public bool IsOpen => Orders.FirstOrDefault() is OrderDetails { Status: (int)OrderStatus.Open };
        /// <summary>
        /// Any() guards the empty case, because All() on an empty list returns true; a result with
        /// no orders therefore counts as neither closed nor cancelled.
        /// </summary>
        public bool IsSuccessfullyClosed => Orders.Any() && Orders.All(o => o.IsSuccessfullyClosed);
        public bool IsSuccessfullyCancelled => Orders.Any() && Orders.All(o => o.IsSuccessfullyCancelled);
    }
}
