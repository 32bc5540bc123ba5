/*
 * Quote state for a trade: the current quote change, expiry text, progress and request-sent flags,
 * status, the action that runs a quote, and two cancel operations.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Property.Interfaces
{
    public interface IQuoteProperties
    {
        QuoteChange Quote { get; set; }

        string QuoteExpirationTime { get; set; }

        bool IsQuotingInProgress { get; set; }

        bool IsRequestSent { get; set; }

        QuoteStatus QuoteCurrentStatus { get; set; }

        IRunQuoteDataContextResultAction RunQuoteAction { get; }

        void CancelQuote();

        void CancelQuoteSilently();
    }
}
