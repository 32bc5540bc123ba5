/*
 * Opens a trade ticket for a market, choosing among three tickets. The market comes from the
 * parameters or, when absent, from the markets repository by id. Crypto markets then get the
 * crypto ticket, cash-equity users get the cash-equity ticket, and everyone else gets the trade
 * ticket in new-trade state.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Navigation;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.ViewModels;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    public class NavigateToTradeTicketAction : GuardedAction<NavigateToTradeTicketParams>, INavigateToTradeTicketAction
    {
        private readonly IMvxNavigationService _navigationService;
        private readonly IMarketsRepository _marketsRepository;
        private readonly IUserRepository _userRepository;

        public NavigateToTradeTicketAction(IMvxNavigationService navigationService, IMarketsRepository marketsRepository, IUserRepository userRepository)
        {
            _navigationService = navigationService;
            _marketsRepository = marketsRepository;
            _userRepository = userRepository;
        }

        protected override async Task Execute(NavigateToTradeTicketParams parameter, CancellationToken cancellationToken = default)
        {
            // The repository is only queried when the parameters carry no market object, so
            // callers that already hold one skip the lookup.
            var market = parameter.Market ?? await _marketsRepository.GetMarketById(parameter.MarketId, cancellationToken);

            // Crypto wins over user type: a cash-equity user opening a crypto market still lands
            // on the crypto ticket.
            if (market.IsCryptoMarket())
            {
                await _navigationService.Navigate<CryptoTradeTicketViewModel, ITradeTicketV2ViewModelParams>(
                    new TradeTicketV2ViewModelParams(market, parameter.Direction, parameter.Quantity), InvocationOrigin, cancellationToken);
            }
            else if (_userRepository.IsCashEquityUserLoggedIn())
            {
                // Both V2 tickets take the same parameter shape: market, direction and quantity as
                // given.
                await _navigationService.Navigate<CashEquityTradeTicketViewModel, ITradeTicketV2ViewModelParams>(
                    new TradeTicketV2ViewModelParams(market, parameter.Direction, parameter.Quantity), InvocationOrigin, cancellationToken);
            }
            else
            {
                // Only this branch maps a quantity of 0 to null, so the ticket opens with no
                // preset amount. The two tickets above receive the quantity unchanged, zero
                // included.
                await _navigationService.Navigate<TradeTicketViewModel, ITransactionPrepareParams>(
                    new TransactionPrepareParams(market, parameter.Direction, parameter.Quantity == 0 ? null : parameter.Quantity, State.New, TransactionGeneralType.Trade),
                    InvocationOrigin, cancellationToken);
            }
        }
    }
}
