/*
 * Handles a buy or sell request from a quick-trade market row. Execute first cancels the row's
 * other requests, then does one of three things: hands off to the trade-ticket navigation action,
 * starts the quick trade, or shows a market-status snackbar. Starting a trade reads the client's
 * confirmation preference. It then either moves the row into its confirmation state or runs the
 * row's submit command at once. The nested navigation action is given the same action source and
 * invocation origin as this one, through the two overrides.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions
{
    public partial class RequestQuickTradeAction : GuardedAction<RequestQuickTradeActionParams>, IRequestQuickTradeAction
    {
        private readonly IMvxMessenger _messenger;
        private readonly INavigateToTradeTicketAction _navigateToTradeTicketAction;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly IUserRepository _userRepository;

        public RequestQuickTradeAction(IMvxMessenger messenger, INavigateToTradeTicketAction navigateToTradeTicketAction, IClientPreferencesRepository clientPreferencesRepository, IUserRepository userRepository)
        {
            _messenger = messenger;
            _navigateToTradeTicketAction = navigateToTradeTicketAction;
            _clientPreferencesRepository = clientPreferencesRepository;
            _userRepository = userRepository;
        }

        /// <summary>
        /// This override and the next pass the attached source and invocation origin on to the
        /// nested navigation action, so it carries the same values as this action when Execute runs
        /// it.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);

            _navigateToTradeTicketAction.AttachActionSource(actionSource);
        }

        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);

            _navigateToTradeTicketAction.AttachInvocationOrigin(invocationOrigin);
        }

        protected override async Task Execute(RequestQuickTradeActionParams parameter, CancellationToken cancellationToken = new())
        {
            var quickTradeMarketPO = parameter.QuickTradeMarketPO;

            // Runs before any branch, so every path, including navigation and the error snackbar,
            // starts by cancelling the row's other requests.
            quickTradeMarketPO.CancelOtherRequests();

            if (ShouldNavigateToTradeTicket(quickTradeMarketPO))
            {
                // A quantity is passed only when quick trading is on; with it off the ticket gets
                // null. Example: quick trading on with quantity 0 navigates with 0, and quick
                // trading on with quantity 5 for a knockout market navigates with 5.
                var quantity = quickTradeMarketPO.IsQuickTradingEnabled ? quickTradeMarketPO.Quantity : null as decimal?;
                await _navigateToTradeTicketAction.ExecuteGuarded(new NavigateToTradeTicketParams(parameter.QuickTradeMarketPO.Market.Id, parameter.Direction, quantity), cancellationToken).ConfigureAwait(false);
                return;
            }

            if (CanTrade(quickTradeMarketPO))
            {
                await RequestTrade(quickTradeMarketPO, parameter.Direction).ConfigureAwait(false);
            }
            else
            {
                ShowErrorMessage(quickTradeMarketPO);
            }
        }

        private async Task RequestTrade(IQuickTradeMarketPO quickTradeMarketPO, Direction direction)
        {
            // A null result is treated the same as true, so only an explicit false skips the
            // confirmation step and submits at once.
            var quickTradingConfirmation = await _clientPreferencesRepository.Get<bool>("QUICK_TRADING_CONFIRMATION").ConfigureAwait(false);
            // Stored before either branch, so the confirmation state and the submit command both
            // see the requested direction.
            quickTradeMarketPO.SelectedDirection = direction;

            if (quickTradingConfirmation is null || quickTradingConfirmation.Value)
            {
                quickTradeMarketPO.TransactionState = QuickTransactionState.Confirmation;
            }
            else
            {
                await quickTradeMarketPO.SubmitCommand.ExecuteAsync();
            }
        }

        private void ShowErrorMessage(IQuickTradeMarketPO quickTradeMarketPO)
        {
            // Reset before the switch, so the row returns to NotStarted even on the default
            // branch, which returns with no snackbar.
            quickTradeMarketPO.TransactionState = QuickTransactionState.NotStarted;
            string snackbarMessage;

            switch (quickTradeMarketPO.MarketStatusSummary)
            {
                case MarketStatusSummary.PhoneOnly:
                    snackbarMessage = LocalizationProvider["MarketPhoneOnlyOnQuickTrade"];
                    break;
                case MarketStatusSummary.Suspended:
                    snackbarMessage = LocalizationProvider["MarketSuspendedOnQuickTrade"];
                    break;
                case MarketStatusSummary.Closed:
                    snackbarMessage = LocalizationProvider["MarketClosedOnQuickTrade"];
                    break;
                // Not reached from Execute, since CanTrade fails only for the three statuses
                // above.
                default: return;
            }

            ShowSnackbar(snackbarMessage);
        }

        private void ShowSnackbar(string snackbarMessage)
        {
            // All quick-trade snackbars share one key and expire after five seconds; tapping one
            // publishes a hide message for that same key.
            var snackbarPayload = new SnackbarPayload
            {
                Message = snackbarMessage,
                Key = "QuickTradeInfoSnackbar",
                ExpiresIn = TimeSpan.FromSeconds(5),
                SnackbarTappedCommand = new MvxAsyncCommand(() =>
                {
                    _messenger.Publish(SnackbarMessage.HideSnackbars(this, "QuickTradeInfoSnackbar"));
                    return Task.CompletedTask;
                })
            };

            _messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
        }

        // A quick trade goes through unless the market is phone-only, suspended or closed (the states told to the user below).
        private static bool CanTrade(IQuickTradeMarketPO quickTradeMarketPO) =>
            quickTradeMarketPO.MarketStatusSummary is not (MarketStatusSummary.PhoneOnly or MarketStatusSummary.Suspended or MarketStatusSummary.Closed);

        /// <summary>
        /// True when quick trading is off, the quantity is zero, the market is a knockout or crypto
        /// market, or the user has the digital gold role; any one of these sends the request to the
        /// trade ticket instead of a quick trade.
        /// </summary>
        private bool ShouldNavigateToTradeTicket(IQuickTradeMarketPO quickTradeMarketPO)
        {
            var userRoles = _userRepository.GetUser().Roles;

            return !quickTradeMarketPO.IsQuickTradingEnabled ||
                   quickTradeMarketPO.Quantity == decimal.Zero ||
                   IsMarketSuitedForNavigation(quickTradeMarketPO.Market) ||
                   userRoles.IsDigitalGoldUser;

            bool IsMarketSuitedForNavigation(IMarket market)
            {
                return market.IsKnockout || market.IsCryptoMarket();
            }
        }
    }

    /// <summary>
    /// Carries the row the request came from and the chosen direction into Execute.
    /// </summary>
    public class RequestQuickTradeActionParams
    {
        public RequestQuickTradeActionParams(IQuickTradeMarketPO quickTradeMarketPO, Direction direction)
        {
            QuickTradeMarketPO = quickTradeMarketPO;
            Direction = direction;
        }

        public IQuickTradeMarketPO QuickTradeMarketPO { get; }
        public Direction Direction { get; }
    }
}
