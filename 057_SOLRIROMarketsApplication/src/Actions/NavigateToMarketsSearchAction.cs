/*
 * Opens the market search screen in a given state. The SearchMarketState is wrapped in a
 * SearchMarketPrepareParam and handed to SearchMarketsViewModel through the navigation service,
 * along with this action's invocation origin.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using MvvmCross.Navigation;
using SOLRIRO.Markets.Application.ViewModels;
using SOLRIRO.Markets.Contracts.Actions;
using SOLRIRO.Markets.Contracts.Enums;
using SOLRIRO.Markets.Contracts.NavigationParams;
using SOLRIRO.Markets.Contracts.NavigationParams.Interfaces;

namespace SOLRIRO.Markets.Application.Actions
{
    public class NavigateToMarketsSearchAction : 
        GuardedAction<SearchMarketState>, INavigateToMarketsSearchAction
    {
        private readonly IMvxNavigationService _navigationService;
        
        public NavigateToMarketsSearchAction(IMvxNavigationService navigationService )
        {
            _navigationService = navigationService;
        }

        protected override async Task Execute(SearchMarketState searchMarketState, CancellationToken cancellationToken = new CancellationToken())
        {
            var searchMarketPrepareParam = new SearchMarketPrepareParam(searchMarketState);
            // The cancellation token is not passed to Navigate, so cancelling does not reach the
            // navigation call.
            await _navigationService.Navigate<SearchMarketsViewModel, ISearchMarketPrepareParam>(searchMarketPrepareParam, InvocationOrigin);
        }
    }
}
