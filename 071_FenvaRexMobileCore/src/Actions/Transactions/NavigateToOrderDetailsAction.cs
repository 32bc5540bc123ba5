/*
 * Opens the screen for an existing order. Crypto markets and cash-equity users get the order
 * details view with the order itself. Everyone else gets the trade ticket in edit mode, built from
 * the order.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Navigation;
using SOLRIRO.TradeTicketV2.Application.ViewModels;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    public class NavigateToOrderDetailsAction : GuardedAction<IOrder>, INavigateToOrderDetailsAction
    {
        private readonly IMvxNavigationService _navigationService;
        private readonly IUserRepository _userRepository;

        public NavigateToOrderDetailsAction(IMvxNavigationService navigationService, IUserRepository userRepository)
        {
            _navigationService = navigationService;
            _userRepository = userRepository;
        }

        /// <summary>
        /// The market check runs first and short-circuits, so the user repository is only asked
        /// about non-crypto orders. In the ticket branch a missing Quantity becomes a null amount.
        /// The order itself is passed as the last argument, so the ticket edits that order rather
        /// than starting a new trade.
        /// </summary>
        protected override Task Execute(IOrder parameter, CancellationToken cancellationToken = default) =>
            parameter.Market.IsCryptoMarket() || _userRepository.IsCashEquityUserLoggedIn()
                ? _navigationService.Navigate<OrderDetailsViewModel, IOrder>(parameter, InvocationOrigin, cancellationToken)
                : _navigationService.Navigate<TradeTicketViewModel, ITransactionPrepareParams>(
                new TransactionPrepareParams(parameter.Market, parameter.Direction, parameter.Quantity?.Value, State.Edit,
                    TransactionGeneralType.Order, parameter), InvocationOrigin, cancellationToken);
    }
}
