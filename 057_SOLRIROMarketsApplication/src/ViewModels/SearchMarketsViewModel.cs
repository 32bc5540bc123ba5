/*
 * Backs a market search screen that runs in one of two modes: plain market search or picking a
 * market for a price alert. A change to SearchText is throttled for one second and then passed to
 * the search action. The actions are given this view model as their data context. Choosing a
 * market either runs the market-selected action or opens price alert details, and the screen
 * closes once an alert is created. MarketSearchResult combines the text, the items and the mode
 * into the state the view shows, and Prepare sets the mode before ViewStart reads it.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Commands.Interfaces;
using SOLRIRO.Markets.Application.Enums;
using SOLRIRO.Markets.Application.NavigationParams;
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.NavigationResults;
using SOLRIRO.Markets.Application.NavigationResults.Interfaces;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.Enums;
using SOLRIRO.Markets.Contracts.NavigationParams.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.PriceAlerts.Contracts;
using SOLRIRO.PriceAlerts.Contracts.Actions;
using SOLRIRO.PriceAlerts.Contracts.NavigationParams;

namespace SOLRIRO.Markets.Application.ViewModels
{
    [TabBarTitle("SearchMarketsTitle")]
    public class SearchMarketsViewModel : ViewModelBase<ISearchMarketPrepareParam>, ISearchMarketsViewModel
    {
        private readonly IInitializeLastSearchedMarketsAction _initializeLastSearchedMarketsAction;
        private readonly IRecentMarketSearchesService _recentMarketSearchesService;

        private readonly ISearchMarketsAction _searchAction;
        private readonly IInitializeSearchFilterSettingsAction _initializeSearchFilterSettingsAction;
        private readonly IMarketSelectedFromSearchAction _marketSelectedFromSearchAction;
        private readonly INavigateToPriceAlertDetailsViewModelAction _navigateToPriceAlertDetailsViewModelAction;

        private IMvxCommand _clearRecentSearchesCommand;
        /// <summary>
        /// Created in OnAttachEvents and disposed in OnDetachEvents, so the text watch lives only
        /// while events are attached.
        /// </summary>
        private IDisposable _searchSubscription;
        /// <summary>
        /// Set just before the screen closes after an alert was created, so that ViewPause leaves
        /// snackbars on screen.
        /// </summary>
        private bool _isClosingAfterAlertAdded;
        private SearchMarketState _state;
        private IFilterSettings _settings;
        private string _searchText;
        /// <summary>
        /// Starts as an empty collection, so MarketSearchResult and OnAttachEvents can call Any()
        /// before any search has run.
        /// </summary>
        private ICiObservableCollection<IMarketPO> _items = new CiObservableCollection<IMarketPO>();

        public SearchMarketsViewModel(
            ISearchMarketsAction searchAction,
            IInitializeSearchFilterSettingsAction initializeSearchFilterSettingsAction,
            IInitializeLastSearchedMarketsAction initializeLastSearchedMarketsAction,
            IMarketSelectedFromSearchAction marketSelectedFromSearchAction,
            INavigateToPriceAlertDetailsViewModelAction navigateToPriceAlertDetailsViewModelAction,
            INavigateToSearchFilterSettingsCommandBuilder<SearchFilterSettingsViewModel, ISearchFilterSettingsViewModelParameter, ISearchFilterSettingsViewModelResult> navigateToSearchFilterSettingsCommandBuilder,
            IRecentMarketSearchesService recentMarketSearchesService)
        {
            _recentMarketSearchesService = recentMarketSearchesService;

            _searchAction = searchAction.AttachDataContext(this).AttachActionSource();
            _initializeSearchFilterSettingsAction = initializeSearchFilterSettingsAction.AttachDataContext(this);
            _initializeLastSearchedMarketsAction = initializeLastSearchedMarketsAction.AttachDataContext(this);
            // The selection and alert actions also get a busy handler typed to this view model, so
            // they run guarded while the screen shows busy state.
            _marketSelectedFromSearchAction = marketSelectedFromSearchAction.AttachActionSource().AttachInvocationOrigin().AttachBusyHandlerType<IMarketSelectedFromSearchAction, SearchMarketsViewModel>(this);
            _navigateToPriceAlertDetailsViewModelAction = navigateToPriceAlertDetailsViewModelAction.AttachActionSource().AttachInvocationOrigin().AttachBusyHandlerType<INavigateToPriceAlertDetailsViewModelAction, SearchMarketsViewModel>(this);

            // The payload is built when the command runs, from Settings.GetCurrentConfig(), so
            // Settings must already be set by then. The returned result goes to
            // FilterSettingsChanged.
            NavigateToFilterCommand = navigateToSearchFilterSettingsCommandBuilder
                .AttachInitializeSearchFilterSettingsAction(_initializeSearchFilterSettingsAction)
                .AttachDataContext(this)
                .AttachPayloadProvider(() => new SearchFilterSettingsViewModelParameter(Settings.GetCurrentConfig()))
                .AttachReturnValueProvider(FilterSettingsChanged)
                .AttachActionSource()
                .BuildCommand();

            // Default mode; Prepare can switch it to PriceAlert before the view starts.
            State = SearchMarketState.SearchMarket;
        }

        /// <summary>
        /// A new array is built on each read, holding the snackbar keys that
        /// RequestDismissingSnackbars passes to the messenger.
        /// </summary>
        private static string[] SnackbarsToDismiss => new[] { "AlertHasBeenUpdated" };

        public SearchMarketState State
        {
            get => _state;
            private set
            {
                if (_state == value)
                {
                    return;
                }

                _state = value;

                RaisePropertyChanged(() => State);
            }
        }

        public IFilterSettings Settings
        {
            get => _settings;
            set
            {
                if (Equals(_settings, value))
                {
                    return;
                }

                _settings = value;

                // CanUserFilter is computed from Settings, so its change is raised together with
                // Settings.
                RaisePropertyChanged(() => CanUserFilter);
                RaisePropertyChanged(() => Settings);
            }
        }

        /// <summary>
        /// Null settings mean filtering is unavailable.
        /// </summary>
        public bool CanUserFilter => Settings != null && Settings.CanUserFilter;

        public ICiObservableCollection<IMarketPO> Items
        {
            get => _items;
            set
            {
                if (Equals(_items, value))
                {
                    return;
                }

                _items = value;

                // Bindings re-read ClearRecentSearchesCommand whenever the list instance is
                // replaced.
                RaisePropertyChanged(() => ClearRecentSearchesCommand);
                RaisePropertyChanged(() => Items);
            }
        }

        public IMvxCommand<IMarketPO> MarketSelectedCommand => new MvxAsyncCommand<IMarketPO>(
            async m =>
            {
                // Each read of MarketSelectedCommand builds a new command. The current State
                // decides what a tap does.
                switch (State)
                {
                    case SearchMarketState.SearchMarket:
                        // Not awaited; the guarded action runs on its own while the command
                        // finishes.
                        _marketSelectedFromSearchAction.ExecuteGuarded(m).FireAndForget();

                        break;
                    case SearchMarketState.PriceAlert:
                        var parameters = new PriceAlertPrepareParams(null, m.Market);
                        var result = await _navigateToPriceAlertDetailsViewModelAction.ExecuteGuarded(parameters);

                        // A null result, or one without AlertCreated, leaves the screen open so
                        // another market can be picked.
                        if (result != null && result.AlertCreated)
                        {
                            // Set before Close so that the ViewPause caused by closing still sees
                            // it.
                            _isClosingAfterAlertAdded = true;

                            await NavigationService.Close(this);
                        }

                        break;
                }
            });

        public IMvxCommand NavigateToFilterCommand { get; }

        /// <summary>
        /// Created on first read and cached in the field afterwards.
        /// </summary>
        public IMvxCommand ClearRecentSearchesCommand => _clearRecentSearchesCommand ?? (_clearRecentSearchesCommand = new MvxCommand(
            () =>
            {
                RequestDismissingSnackbars();
                // Clears the stored recent searches first, then the list on screen.
                _recentMarketSearchesService.Clear();

                Items.Clear();

                // MarketSearchResult is computed rather than stored, so it is raised by hand. With
                // empty text and the list now empty, it becomes NotInitialized in search mode.
                RaisePropertyChanged(() => MarketSearchResult);
            }));

        public string SearchText
        {
            get => _searchText;
            set
            {
                // Ordinal comparison: text that is exactly the same raises nothing, so the
                // throttled search does not run again.
                if (string.Equals(_searchText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchText = value;

                RaisePropertyChanged(() => SearchText);
            }
        }

        /// <summary>
        /// Example: text "abc" with no items gives NotFound. The same text with items gives Found,
        /// or FoundForAlerts in PriceAlert mode. Empty text with no items gives NotInitialized or
        /// NotInitializedForPriceAlerts. Empty text with items gives RecentSearches.
        /// </summary>
        public MarketSearchResult MarketSearchResult
        {
            get
            {
                if (!string.IsNullOrEmpty(SearchText))
                {
                    if (Items.Any())
                    {
                        switch (State)
                        {
                            case SearchMarketState.SearchMarket:
                                return MarketSearchResult.Found;
                            case SearchMarketState.PriceAlert:
                                return MarketSearchResult.FoundForAlerts;
                        }
                    }

                    // A State other than the two handled values also ends here when text and items
                    // are present.
                    return MarketSearchResult.NotFound;
                }

                if (!Items.Any())
                {
                    switch (State)
                    {
                        case SearchMarketState.SearchMarket:
                            return MarketSearchResult.NotInitialized;
                        case SearchMarketState.PriceAlert:
                            return MarketSearchResult.NotInitializedForPriceAlerts;
                    }
                }

                // Also reached with empty text and no items when State matches neither case.
                return MarketSearchResult.RecentSearches;
            }
        }

        public void RequestDismissingSnackbars()
        {
            Messenger.RequestDismissingSnackbar(this, SnackbarsToDismiss);
        }

        public override void Prepare(ISearchMarketPrepareParam parameter)
        {
            base.Prepare(parameter);

            // The mode comes from the navigation parameter, which must not be null.
            State = parameter.StateParam;
        }

        public override void ViewStart()
        {
            base.ViewStart();

            // Recent searches are loaded only in plain search mode; alert picking starts with an
            // empty list.
            if (State != SearchMarketState.PriceAlert)
            {
                _initializeLastSearchedMarketsAction.ExecuteGuarded();
            }
        }

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            // Throttle emits only after 1000 ms without another SearchText change. For example,
            // typing "a", "ab", "abc" within one second starts a single search for "abc".
            _searchSubscription = this.FromPropertyChangedEvent()
                .Where(z => z.PropertyName == nameof(SearchText))
                .Throttle(TimeSpan.FromMilliseconds(1000))
                .Subscribe(_ => _searchAction.ExecuteGuarded(SearchText));

            // Items whose Subscribed flag is already true are skipped. The others subscribe again,
            // for example after OnDetachEvents unsubscribed them.
            if (Items.Any())
            {
                foreach (var marketSearchItem in Items)
                {
                    if (!marketSearchItem.Subscribed)
                    {
                        marketSearchItem.Subscribe();
                    }
                }
            }
        }

        public override void OnDetachEvents()
        {
            // Stops the text watch and then cancels any search in flight, so no result arrives
            // after the items are unsubscribed.
            _searchSubscription?.Dispose();
            _searchAction.Cancel();

            this.UnsubscribeItems(Items);

            base.OnDetachEvents();
        }

        public override void ViewPause()
        {
            base.ViewPause();

            // A normal pause dismisses the update snackbar. A close after an alert was created
            // keeps it.
            if (!_isClosingAfterAlertAdded)
            {
                RequestDismissingSnackbars();
            }
        }

        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();

            // Filter settings are initialized only after the base initialization has finished.
            await _initializeSearchFilterSettingsAction.ExecuteGuarded();
        }

        private void FilterSettingsChanged(ISearchFilterSettingsViewModelResult settings)
        {
            // Nothing happens for a missing result, for missing settings, or for settings equal to
            // the current ones. The comparison calls Equals on the current Settings.
            if (settings?.FilterSettings == null || Settings.Equals(settings.FilterSettings))
            {
                return;
            }

            Settings = settings.FilterSettings;
            // The search runs again at once with the current text, so the new filter applies
            // without waiting for the throttle.
            _searchAction.ExecuteGuarded(SearchText);
        }
    }
}
