/*
 * Runs one quote request for a trade ticket. It subscribes to the client account's quote stream,
 * marks quoting as in progress, and waits for one of three things: a message for this quote with
 * status Accepted or Cancelled, cancellation of the token, or a call to Cancel or CancelSilently.
 * An accepted quote writes its adjustments, status and local expiry time to the data context. Any
 * other ending clears the quote and returns an error, unless the request was stopped silently.
 * Once the wait starts, the stream subscription is removed and the in-progress flag is reset
 * however it ends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade
{
    public class RunQuoteDataContextResultAction : GuardedDataContextResultAction<IQuoteProperties, IQuote, ITradeErrorPO>, IRunQuoteDataContextResultAction
    {
        private readonly IStreamingClient _streamingClient;
        private readonly IQuoteLsTableSubscriptionDataFactory _quoteSubscriptionFactory;
        private readonly IUserRepository _userRepository;
        private readonly ILocalizationProvider _localizationProvider;
        /// <summary>
        /// Completion source of the running request, reachable by Stop and replaced on each
        /// Execute.
        /// </summary>
        private TaskCompletionSource<QuoteDTO> _answer;
        /// <summary>
        /// Set by Stop before it completes the answer, so the awaiting Execute reads it when
        /// deciding whether to return an error.
        /// </summary>
        private bool _silently;

        public RunQuoteDataContextResultAction(IStreamingClient streamingClient, IQuoteLsTableSubscriptionDataFactory quoteSubscriptionFactory,
            IUserRepository userRepository, ILocalizationProvider localizationProvider)
        {
            _streamingClient = streamingClient;
            _quoteSubscriptionFactory = quoteSubscriptionFactory;
            _userRepository = userRepository;
            _localizationProvider = localizationProvider;
        }

        protected override async Task<ITradeErrorPO> Execute(IQuote parameter, CancellationToken cancellationToken = default)
        {
            // A non-Quote parameter or a missing data context ends with neither a result nor an
            // error.
            if (parameter is not Quote quote || DataContext == null)
                return null;

            // RunContinuationsAsynchronously keeps the awaiting code off the thread that completes
            // the source, such as the stream callback or Stop.
            var answer = _answer = new TaskCompletionSource<QuoteDTO>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Reset so that a silent stop from an earlier run cannot suppress this run's error.
            _silently = false;
            var subscription = _streamingClient.AddSubscription(_quoteSubscriptionFactory.Create(_userRepository.GetUser().CurrentClientAccountId, dto =>
            {
                // Messages for other quotes or with other statuses are ignored, and TrySetResult
                // keeps only the first final one.
                if (dto.QuoteId == quote.QuoteId && (QuoteStatus)dto.StatusId is QuoteStatus.Accepted or QuoteStatus.Cancelled)
                    answer.TrySetResult(dto);
            }));
            DataContext.IsQuotingInProgress = true;
            try
            {
                // Token cancellation completes the wait with null, which takes the same path as a
                // cancelled quote.
                await using var registration = cancellationToken.Register(() => answer.TrySetResult(null));
                var dto = await answer.Task;
                // Cancel() here yields the localized error, while CancelSilently() yields null;
                // both clear the quote.
                if (dto == null || (QuoteStatus)dto.StatusId != QuoteStatus.Accepted)
                {
                    ClearQuote();
                    return _silently ? null : new TradeErrorPO(_localizationProvider["TradeFailedTitle"], _localizationProvider["QuoteCancelled"]);
                }

                DataContext.Quote = new QuoteChange { BidAdjust = dto.BidAdjust, OfferAdjust = dto.OfferAdjust, StatusId = QuoteStatus.Accepted };
                DataContext.QuoteCurrentStatus = QuoteStatus.Accepted;
                // Expiry is approval time plus breath seconds. For example, 12:00:00 UTC plus 15
                // gives 12:00:15 UTC, shown in local long-time format.
                DataContext.QuoteExpirationTime = dto.ApprovalDateTimeUTC.AddSeconds(dto.BreathTimeSecs).ToLocalTime().ToString("T");
                return null;
            }
            finally
            {
                DataContext.IsQuotingInProgress = false;
                _streamingClient.RemoveSubscription(subscription);
            }
        }

        public void Cancel() => Stop(false);

        public void CancelSilently() => Stop(true);

        private void Stop(bool silently)
        {
            _silently = silently;
            // Null-conditional because Stop may be called before any Execute has run.
            _answer?.TrySetResult(null);
            // The data context is cleared immediately, whether or not a request is waiting.
            ClearQuote();
        }

        private void ClearQuote()
        {
            // Does nothing until a data context has been attached.
            if (DataContext == null)
                return;

            DataContext.Quote = null;
            DataContext.QuoteCurrentStatus = QuoteStatus.Cancelled;
            DataContext.IsRequestSent = false;
        }
    }
}
