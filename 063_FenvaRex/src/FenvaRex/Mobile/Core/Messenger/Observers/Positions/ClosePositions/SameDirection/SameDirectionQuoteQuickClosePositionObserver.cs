/*
 * Reacts to failed close-position responses that need a quote or dealer approval by sending the
 * user into the close position flow for the same positions and market. ShouldHandleMessage filters
 * the messages. OnMessageArrived then runs the navigation action through ExecuteGuarded and passes
 * the original message along as messageToRethrow in the prepare params.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using SOLRIRO.Trading.Contract.Actions;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.SameDirection
{
    public class SameDirectionQuoteQuickClosePositionObserver : MessageObserver<PositionsCloseResponseMessage>
    {
        private readonly INavigateToClosePositionAction _navigateToClosePositionAction;

        public SameDirectionQuoteQuickClosePositionObserver(
            INavigateToClosePositionAction navigateToClosePositionAction)
            : base(false)
        {
            _navigateToClosePositionAction = navigateToClosePositionAction;
        }

        /// <summary>
        /// Successful responses are ignored even when the quote or approval flags are set. A failed
        /// response with neither flag is not handled here.
        /// </summary>
        public override bool ShouldHandleMessage(PositionsCloseResponseMessage message)
            => !message.IsSuccessful &&
               (message.IsQuoteRequested || message.IsDealerApprovalNeeded);

        protected override Task OnMessageArrived(PositionsCloseResponseMessage messageToHandle)
            => _navigateToClosePositionAction.ExecuteGuarded(
                new ClosePositionsPrepareParams(
                    messageToHandle.PositionIds,
                    messageToHandle.Market,
                    messageToRethrow: messageToHandle));
    }
}
