/*
 * Result of a trade instruction: order id, status and reason codes, error and translated messages,
 * per-order details, actions and quote. It also has flags for accepted, open, closed and
 * cancelled.
 */
using System.Collections.Generic;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradeOrder
    {
        int OrderId { get; }

        int Status { get; }

        int StatusReason { get; }

        string ErrorMessage { get; }

        string InstructionStatusReasonTranslated { get; }

        IList<IOrderDetails> Orders { get; }

        IList<IOrderActionDetails> Actions { get; }

        IQuote Quote { get; }

        bool IsAccepted { get; }

        bool IsOpen { get; }

        bool IsSuccessfullyClosed { get; }

        bool IsSuccessfullyCancelled { get; }
    }
}
