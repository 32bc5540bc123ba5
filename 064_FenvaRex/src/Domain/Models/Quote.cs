/*
 * Immutable record of a quote id with its status and reason kept as raw integers, exactly as
 * given.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class Quote : IQuote
    {
        public Quote(int quoteId, int status, int statusReason)
        {
            QuoteId = quoteId;
            Status = status;
            StatusReason = statusReason;
        }

        public int QuoteId { get; }
        public int Status { get; }
        public int StatusReason { get; }
    }
}
