/*
 * Handles an ApiException from the close-multi-direction and close-same-direction positions
 * actions, and only when the response status is 500 Internal Server Error. If the handler context
 * can still be reached, it logs the failed position ids at debug level together with the
 * exception. It then publishes an ExceptionMessage carrying the localized API error text and marks
 * handling as finished.
 */
using System.Threading.Tasks;
using Refit;
using System.Net;
using NLog;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using FenvaRex.Mobile.Core.Messenger.Messages.Commands;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Positions
{
    [ExceptionHandlerFor(priority: 0, typeof(ICloseMultiDirectionPositionsAction), typeof(ICloseSameDirectionPositionsAction))]
    public class ClosePositionRequestFailedHandler : ContextExceptionHandler<ApiException, IClosePositionRequestFailedHandler.HandlerContext>, IClosePositionRequestFailedHandler
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(ClosePositionRequestFailedHandler).FullName);

        private readonly IMvxMessenger _messenger;
        private readonly ILocalizationProvider _localizationProvider;
        
        public ClosePositionRequestFailedHandler(IMvxMessenger messenger, ILocalizationProvider localizationProvider)
        {
            _messenger = messenger;
            _localizationProvider = localizationProvider;
        }

        public override Task Handle(IExceptionHandlingAction<ApiException> exceptionHandlingAction)
        {
            // Context is read through TryGetTarget, so its target may be gone. In that case only
            // the log entry is skipped, and the message is still published.
            if (Context.TryGetTarget(out var context))
            {
                var errorMessage = exceptionHandlingAction.Exception.Message;
                var message = $"An error occured while closing positions: ''{string.Join(",", context.PositionIds)}'. {errorMessage}'";
                Logger.Debug(exceptionHandlingAction.Exception, "Method: 'Task Handle(IExceptionHandlingAction<ApiException>)'. Line: ~37. " + message);
            }

            // The user sees the localized generic API error, not the exception's own message,
            // which goes only to the log; FailedActionSource is passed along with it.
            _messenger.Publish(new ExceptionMessage(this, exceptionHandlingAction.Exception, _localizationProvider[LocalisationStrings.ApiErrorMessage], exceptionHandlingAction.FailedActionSource));
            exceptionHandlingAction.HandlingShouldFinish = true;

            return Task.CompletedTask;
        }

        public override async Task<bool> CanHandle(ApiException exception)
        {
            // The base check runs first. Any other status, such as 404, returns false even when
            // the base accepts the exception.
            return await base.CanHandle(exception) && exception.StatusCode == HttpStatusCode.InternalServerError;
        }
    }
}
