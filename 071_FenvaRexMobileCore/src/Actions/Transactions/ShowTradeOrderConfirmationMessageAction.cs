/*
 * Shows the trade order confirmation screen for a prepared order request and reports whether the
 * user agreed to place it. A factory turns the parameters into navigation parameters. The
 * navigation service then opens TradeOrderConfirmationMessageViewModel and awaits its result,
 * passing on the invocation origin and cancellation token.
 */
using SOLRIRO.FenvaRex.Common;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    [ManualIoCRegistration]
    public class ShowTradeOrderConfirmationMessageAction : GuardedResultAction<IShowTradeOrderConfirmationMessageActionParams, bool>,
        IShowTradeOrderConfirmationMessageAction
    {
        private readonly IExtendedMvxNavigationService _navigationService;
        private readonly ITradeOrderConfirmationMessagePrepareParamsFactory _tradeOrderConfirmationMessagePrepareParamsFactory;

        public ShowTradeOrderConfirmationMessageAction(
            IExtendedMvxNavigationService navigationService,
            ITradeOrderConfirmationMessagePrepareParamsFactory tradeOrderConfirmationMessagePrepareParamsFactory)
        {
            _navigationService = navigationService;
            _tradeOrderConfirmationMessagePrepareParamsFactory = tradeOrderConfirmationMessagePrepareParamsFactory;
        }

        protected override async Task<bool> Execute(IShowTradeOrderConfirmationMessageActionParams parameter, CancellationToken cancellationToken = default)
        {
            // The parameters carry the order request plus the take-profit and stop-loss options
            // that CreateOrderAction packs into them.
            var navigationParams = _tradeOrderConfirmationMessagePrepareParamsFactory.Create(parameter);
            var result = await _navigationService.Navigate<TradeOrderConfirmationMessageViewModel,
                ITradeOrderConfirmationMessagePrepareParams, ITradeOrderConfirmationMessagePrepareResult>(navigationParams, InvocationOrigin, cancellationToken);
            // A null navigation result, or a null Result inside it, counts as a refusal.
            // CreateOrderAction therefore places nothing unless the screen returned true.
            return result?.Result ?? false;
        }
    }
}
