/*
 * Opens the trade ticket for a market chosen from search results. The market is loaded by id and
 * its id is added to recent searches. The market then translates the requested direction, and the
 * ticket action runs with no quantity. The base class forwards action source and invocation origin
 * to the ticket action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Application.ActionParameters;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Markets.Application.Actions
{
    [ManualIoCRegistration]
    public class SearchMarketNavigateToTradeAction :
        MarketNavigateToTradeActionBase, ISearchMarketNavigateToTradeAction
    {
        private readonly IRecentMarketSearchesService _recentMarketSearchesService;
        private readonly INavigateToTradeTicketAction _navigateToTradeTicketAction;
        private readonly IMarketsRepository _marketsRepository;

        public SearchMarketNavigateToTradeAction(
            IRecentMarketSearchesService recentMarketSearchesService,
            INavigateToTradeTicketAction navigateToTradeTicketAction,
            IMarketsRepository marketsRepository) : base(navigateToTradeTicketAction)
        {
            _recentMarketSearchesService = recentMarketSearchesService;
            _navigateToTradeTicketAction = navigateToTradeTicketAction;
            _marketsRepository = marketsRepository;
        }

        protected override async Task Execute(IMarketNavigateToTradeParams parameter, CancellationToken cancellationToken = default)
        {
            var market = await _marketsRepository.GetMarketById(parameter.MarketId);
            // The id comes from the loaded market rather than from the parameter, and it is
            // recorded before the ticket opens.
            _recentMarketSearchesService.AddMarketSearch(market.Id);
            var direction = market.GetDirectionForSegmentedControl(parameter.Direction);

            // Unlike MarketNavigateToTradeAction, the quantity is always null here and no
            // cancellation token is passed to the ticket action.
            await _navigateToTradeTicketAction.ExecuteGuarded(new NavigateToTradeTicketParams(market.Id, direction, null));
        }
    }
}
