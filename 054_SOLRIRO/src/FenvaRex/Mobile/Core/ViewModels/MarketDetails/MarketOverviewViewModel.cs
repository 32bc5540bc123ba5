/*
 * Drives a market's overview screen: it holds the market, a live price feed, the buy/sell
 * direction control, the watchlist flag and a lazily built set of tabs plus a fullscreen chart.
 * Prepare must run first, because it stores the navigation parameters and builds the replaying
 * price stream that OnAttachEvents later subscribes to and connects. ViewCreated sets up the lazy
 * tabs and chart, and ViewResume, ViewPause and ViewDestroy initialise, clean up and dispose
 * whichever of them have been built. InitializeViewModel reads one price to build the direction
 * control, and each later pushed price updates that control and the market.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Markets.Contracts.Extensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Overview;
using FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.MarketOverview.Application.Commands;
using SOLRIRO.MarketOverview.Application.Factories.Interfaces;
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.News.Contracts.Factories;
using SOLRIRO.PriceAlerts.Contracts.Factories;
using SOLRIRO.Watchlists.Contracts.Actions;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.ViewModels.MarketDetails
{
    public class MarketOverviewViewModel : ViewModelBase<IMarketOverviewPrepareParams>, SOLRIRO.MarketOverview.Application.ViewModels.IMarketOverviewViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IUserRepository _userRepository;
        private readonly IMarketDetailsPOFactory _marketDetailsPOFactory;
        private readonly IPriceAlertsPOFactory _priceAlertsPOFactory;
        private readonly ITradingCentralWidgetPOFactory _tradingCentralWidgetPOFactory;
        private readonly IMarketInformationTabPOFactory _marketInformationTabPOFactory;
        private readonly INewsPOFactory _newsPOFactory;
        private readonly IMarketDetailsChartPOFactory _marketDetailsChartPOFactory;
        private readonly IMarketOnWatchlistAvailableCheckAction _marketOnWatchlistAvailableCheckAction;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly INavigateToAddToWatchlistViewModelAction _navigateToAddToWatchlistViewModelAction;
        private readonly IMarketCommandsHolder _marketCommands;
        private readonly IMarketPOFactory _marketPOFactory;

        /// <summary>
        /// Replays the latest price to late subscribers; nothing flows until Connect is called in
        /// OnAttachEvents. CreateTabs also passes it to the details tab.
        /// </summary>
        private IConnectableObservable<MarketPrice> _marketPriceConnectableObservable;
        /// <summary>
        /// Starts as an uninitialised price so that OnMarketPriceUpdate has a previous status to
        /// compare against before any real price arrives.
        /// </summary>
        private MarketPrice _marketPrice = MarketPrice.Uninitialized();
        /// <summary>
        /// Lazy so the chart is only built on first access; it is null before ViewCreated and after
        /// ViewDestroy.
        /// </summary>
        private Lazy<IMarketDetailsChartPO> _fullscreenChartPO;

        /// <summary>
        /// Same lifetime as the chart: CreateTabs runs on the first read of Value, not when
        /// ViewCreated assigns the Lazy.
        /// </summary>
        private Lazy<IMarketOverviewTabsPO> _tabsPO;

        private IDisposable _marketPriceSubscription;

        private IMarket _market;
        private MarketDirectionSelectionPO _marketDirectionSelection;
        private MarketOverviewInitialScreen? _initialScreen;
        private MarketOverviewScreen? _marketOverviewScreen;
        private bool _isMarketAddedToAnyWatchlist;

        public MarketOverviewViewModel(IMarketOverviewShowMoreActionsMenuCommandBuilder marketOverviewShowMoreActionsMenuCommandBuilder,
            IAnalyticsService analyticsService,
            IUserRepository userRepository,
            IMarketDetailsPOFactory marketDetailsPOFactory,
            IPriceAlertsPOFactory priceAlertsPOFactory,
            ITradingCentralWidgetPOFactory tradingCentralWidgetPOFactory,
            IMarketInformationTabPOFactory marketInformationTabPOFactory,
            INewsPOFactory newsPOFactory,
            IMarketDetailsChartPOFactory marketDetailsChartPOFactory,
            IMarketOnWatchlistAvailableCheckAction marketOnWatchlistAvailableCheckAction,
            INavigateToAddToWatchlistViewModelAction navigateToAddToWatchlistViewModelAction,
            IMarketPriceObserver marketPriceObserver,
            IMarketCommandsHolder marketCommands,
            IMarketPOFactory marketPOFactory)
        {
            _marketPOFactory = marketPOFactory;
            _analyticsService = analyticsService;
            _userRepository = userRepository;
            _marketDetailsPOFactory = marketDetailsPOFactory;
            _priceAlertsPOFactory = priceAlertsPOFactory;
            _tradingCentralWidgetPOFactory = tradingCentralWidgetPOFactory;
            _marketInformationTabPOFactory = marketInformationTabPOFactory;
            _newsPOFactory = newsPOFactory;
            _marketDetailsChartPOFactory = marketDetailsChartPOFactory;
            _marketOnWatchlistAvailableCheckAction = marketOnWatchlistAvailableCheckAction;
            _marketPriceObserver = marketPriceObserver;
            _marketCommands = marketCommands;

            // The action carries UI source and view-model origin tags, so calls from
            // AddToWatchlistViewModelCommand are tagged that way.
            _navigateToAddToWatchlistViewModelAction = navigateToAddToWatchlistViewModelAction
                .AttachActionSource(ActionSource.UI)
                .AttachInvocationOrigin(InvocationOrigin.ViewModel);

            MarketOverviewShowMoreActionsMenuCommand = marketOverviewShowMoreActionsMenuCommandBuilder.AttachActionSource(ActionSource.UI)
                .AttachInvocationOrigin(InvocationOrigin.ViewModel).BuildCommand();
            ShowSpotlightIfNeededInteraction = new CiInteraction();
            // Market is read when the command runs, not when it is built, so it uses the current
            // market's id. A null result leaves IsMarketAddedToAnyWatchlist unchanged.
            AddToWatchlistViewModelCommand = new MvxAsyncCommand(async () =>
            {
                var result = await _navigateToAddToWatchlistViewModelAction.ExecuteGuarded(Market.Id);

                if (result != null)
                {
                    IsMarketAddedToAnyWatchlist = result.IsMarketAddedToAnyWatchlist;
                }
            });
        }

        public ICiInteraction ShowSpotlightIfNeededInteraction { get; }
        /// <summary>
        /// Reading this builds the fullscreen chart if it has not been built yet.
        /// </summary>
        public IMarketDetailsChartPO FullscreenChartPO => _fullscreenChartPO?.Value;
        public IMvxAsyncCommand MarketOverviewShowMoreActionsMenuCommand { get; }
        public IMvxAsyncCommand AddToWatchlistViewModelCommand { get; }

        public IMarket Market
        {
            get => _market;
            set
            {
                // Setting the same market again raises no change notification.
                if (Equals(_market, value))
                {
                    return;
                }

                _market = value;
                RaisePropertyChanged(nameof(Market));
            }
        }

        public MarketDirectionSelectionPO MarketDirectionSelection
        {
            get => _marketDirectionSelection;
            private set
            {
                if (Equals(_marketDirectionSelection, value))
                {
                    return;
                }

                _marketDirectionSelection = value;
                RaisePropertyChanged(nameof(MarketDirectionSelection));
            }
        }

        public MarketOverviewInitialScreen? InitialScreen
        {
            get => _initialScreen;
            set
            {
                if (_initialScreen == value)
                {
                    return;
                }

                _initialScreen = value;
                RaisePropertyChanged(nameof(InitialScreen));
            }
        }

        public MarketOverviewScreen? MarketOverviewScreen
        {
            get => _marketOverviewScreen;
            set
            {
                if (_marketOverviewScreen == value)
                {
                    return;
                }

                _marketOverviewScreen = value;
                RaisePropertyChanged(nameof(MarketOverviewScreen));
            }
        }

        /// <summary>
        /// Reading this runs CreateTabs on first access, so the first read decides the tab order
        /// and the selected index.
        /// </summary>
        public IMarketOverviewTabsPO TabsPO => _tabsPO?.Value;
        public IPOBase SelectedCollectionItem => TabsPO.SelectedCollectionItem;

        public bool IsMarketAddedToAnyWatchlist
        {
            get => _isMarketAddedToAnyWatchlist;
            private set
            {
                if (_isMarketAddedToAnyWatchlist == value)
                {
                    return;
                }

                _isMarketAddedToAnyWatchlist = value;
                RaisePropertyChanged(nameof(IsMarketAddedToAnyWatchlist));
            }
        }

        #region IViewModelBase

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            // The subscription is registered before Connect starts the upstream feed. Disposing
            // the composite in OnDetachEvents ends both the subscription and the connection.
            _marketPriceSubscription = new CompositeDisposable(
                _marketPriceConnectableObservable.Subscribe(OnMarketPriceUpdate), _marketPriceConnectableObservable.Connect());
        }

        public override void ViewResume()
        {
            base.ViewResume();
            // Captured before Value is read, because reading Value creates the tabs. The flag is
            // true only when the tabs already existed, as on a resume after a pause. Only then is
            // the selected item initialised and re-attached here.
            var initializeTabs = _tabsPO.IsValueCreated;
            if (_tabsPO.Value?.SelectedCollectionItem is IInitialize selectedCollectionItem)
            {
                if (initializeTabs)
                    selectedCollectionItem.Initialize();
                // Raised whenever the selected tab implements IInitialize, even on the first
                // resume when Initialize was skipped.
                ShowSpotlightIfNeededInteraction.Raise();
            }
            if (_tabsPO.Value?.SelectedCollectionItem is POBase poBase)
            {
                if (initializeTabs)
                    poBase.AttachEvents();
            }
            FullscreenChartPO?.Initialize();
        }

        public override void ViewPause()
        {
            base.ViewPause();
            // Only tabs and a chart that have actually been built are cleaned up; the
            // IsValueCreated checks stop the pause from building them.
            if (_tabsPO != null && _tabsPO.IsValueCreated && _tabsPO.Value.SelectedCollectionItem is ICleanup cleanup)
            {
                cleanup.Cleanup();
            }
            if(_fullscreenChartPO != null && _fullscreenChartPO.IsValueCreated)
            {
                _fullscreenChartPO.Value.Cleanup();
            }
            _tabsPO.Value?.SelectedCollectionItem?.DetachEvents();
        }

        public override void Prepare(IMarketOverviewPrepareParams parameter)
        {
            base.Prepare(parameter);

            InitialScreen = parameter.InitialScreenPosition;
            MarketOverviewScreen = parameter.InitialTypeScreen;
            Market = parameter.Market;
            Title = parameter.Market.Name;

            // Replay(1) keeps the last price, so the details tab, which subscribes later when the
            // tabs are built, gets the current value at once.
            _marketPriceConnectableObservable = _marketPriceObserver.GetMarketPriceObservable(Market.Id).Replay(1);
        }

        public override void OnDetachEvents()
        {
            // Null-conditional because OnDetachEvents can run without a prior OnAttachEvents
            // having set the subscription.
            _marketPriceSubscription?.Dispose();
            base.OnDetachEvents();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            base.ViewDestroy(viewFinishing);
            
            // The chart is cleaned up and the tabs disposed only if they were built. Both fields
            // are then cleared, so a later ViewCreated starts with fresh Lazy instances.
            if (_fullscreenChartPO != null && _fullscreenChartPO.IsValueCreated)
            {
                _fullscreenChartPO.Value.Cleanup();
            }
            _fullscreenChartPO = null;

            if (_tabsPO != null && _tabsPO.IsValueCreated)
            {
                _tabsPO.Value.Dispose();
            }

            _tabsPO = null;
        }

        public override void ViewCreated()
        {
            base.ViewCreated();

            // Assigning a new Lazy and raising change notifications lets bound views read the
            // properties again, which triggers creation on demand.
            _tabsPO = new Lazy<IMarketOverviewTabsPO>(CreateTabs);
            RaisePropertyChanged(nameof(TabsPO));
            
            _fullscreenChartPO = new Lazy<IMarketDetailsChartPO>(() => _marketDetailsChartPOFactory.Create(ChartSize.Fullscreen, Market));
            RaisePropertyChanged(nameof(FullscreenChartPO));
        }

        #endregion

        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            // One price is fetched before the direction control exists, because
            // CreateMarketDirectionSelectionPO picks its scheme and first values from
            // _marketPrice.
            _marketPrice = await _marketPriceObserver.GetMarketPrice(Market.Id);
            CreateMarketDirectionSelectionPO();
            var marketPO = await _marketPOFactory.Create(Market.Id);
            // IsOnWatchlist is read only after the check action has been awaited on the same
            // market PO.
            await _marketOnWatchlistAvailableCheckAction.ExecuteGuarded(new[] { marketPO });
            IsMarketAddedToAnyWatchlist = marketPO.IsOnWatchlist;
        }

        private void OnMarketPriceUpdate(MarketPrice marketPrice)
        {
            // The comparison uses the previous price, so it must happen before _marketPrice is
            // overwritten. The scheme is swapped only when the status changes, for example to
            // Suspended, which switches to the inactive scheme.
            if (_marketPrice.MarketStatusSummary != marketPrice.MarketStatusSummary)
            {
                MarketDirectionSelection.UpdateScheme(
                    GetMarketDirectionSegmentedControlSchemeForMarketState(marketPrice.MarketStatusSummary));
            }

            _marketPrice = marketPrice;
            MarketDirectionSelection.Update(marketPrice.ToUpdateParam());
            Market.UpdateMarketPrice(marketPrice);
        }

        private IMarketOverviewTabsPO CreateTabs()
        {
            // Tab order depends on both the market type and the login type. A non-option market
            // becomes [details, news, fundamentals, alerts] for a cash-equity user and [details,
            // news, alerts, information] otherwise. An option market for a non-cash-equity user
            // goes [alerts] → [alerts, news] → [alerts, news, information], then is reversed to
            // [information, news, alerts].
            var marketType = new List<IPOBase>();

            var isOptionMarket = Market.IsOptionMarket();

            if (!isOptionMarket)
            {
                var marketDetailsPO = _marketDetailsPOFactory.Create(Market, _marketPriceConnectableObservable);
                marketType.Add(marketDetailsPO);
            }

            var priceAlertsPO = _priceAlertsPOFactory.Create(Market);
            marketType.Add(priceAlertsPO);

            // The Insert positions assume the list built above. For an option market they start
            // from [alerts] alone, giving [alerts, news, fundamentals] before the reverse.
            if (_userRepository.IsCashEquityUserLoggedIn())
            {
                marketType.Insert(1,_tradingCentralWidgetPOFactory.Create(Market, LocalizationProvider["NewsTitle"], MarketTradingWidgetType.News));
                marketType.Insert(2,_tradingCentralWidgetPOFactory.Create(Market, LocalizationProvider["Fundamentals"], MarketTradingWidgetType.Fundamentals));
            }
            else
            {
                marketType.Insert(1, _newsPOFactory.Create(Market));
                marketType.Add(_marketInformationTabPOFactory.Create(Market));
            }

            // Reversal is the last step, so the insert indices above refer to the order before
            // reversing.
            if (isOptionMarket)
            {
                marketType.Reverse();
            }

            IMarketOverviewTabsPO tab;

            // A requested screen type takes precedence over the numeric InitialScreen. The match
            // needs the exact runtime type, and if no tab matches, or ReturnScreenType gives null,
            // the first tab (index 0) is selected.
            if (MarketOverviewScreen != null)
            {
                var selectedTabType = ReturnScreenType();
                var tabPreSelect =
                    marketType.FirstOrDefault(tab => tab.GetType() == selectedTabType);
                tab = new MarketOverviewTabsPO(new CiObservableCollection<IPOBase>(marketType), _analyticsService
                    , tabPreSelect != null? marketType.IndexOf(tabPreSelect): 0 );
            }
            else
            {
                // The InitialScreen enum value is used directly as a tab index, and a null value
                // falls back to the enum default. Example: a null InitialScreen gives (int)default
                // = 0, which selects the first tab.
                tab = new MarketOverviewTabsPO(new CiObservableCollection<IPOBase>(marketType), _analyticsService, (int)(InitialScreen ?? default));
            }

            // Both navigation hints are cleared after use. Tabs rebuilt after ViewDestroy and
            // ViewCreated therefore fall back to index 0 instead of the original request.
            InitialScreen = null;
            MarketOverviewScreen = null;
            return tab;
        }

        private void CreateMarketDirectionSelectionPO()
        {
            var schemeForCurrentState = GetMarketDirectionSegmentedControlSchemeForMarketState(_marketPrice.MarketStatusSummary);

            // Knockout markets get their own PO type with the spread flag off. Other markets also
            // get the list of halted statuses.
            if (Market.IsKnockout)
            {
                MarketDirectionSelection = new KnockoutUpDownMarketSelectionPO(
                    schemeForCurrentState, 
                    new MvxAsyncCommand(() => _marketCommands.BuyButtonCommand.ExecuteAsync(Market.Id)),
                    new MvxAsyncCommand(() => _marketCommands.SellButtonCommand.ExecuteAsync(Market.Id)),
                    false,
                    direction: null);
            }
            else
            {
                // These six statuses are passed as AcceptedStatesForVisibleMarketStatus on the PO.
                var marketHalted = new List<MarketStatusSummary>
                {
                    MarketStatusSummary.Closed,
                    MarketStatusSummary.Suspended,
                    MarketStatusSummary.MarginClosed,
                    MarketStatusSummary.TooBigToQuote,
                    MarketStatusSummary.PhoneOnly,
                    MarketStatusSummary.NotQuoted
                };

                MarketDirectionSelection = new MarketDirectionSelectionPO(
                    schemeForCurrentState,
                    new MvxAsyncCommand(() => _marketCommands.BuyButtonCommand.ExecuteAsync(Market.Id)),
                    new MvxAsyncCommand(() => _marketCommands.SellButtonCommand.ExecuteAsync(Market.Id)),
                    isSpreadVisible: false,
                    direction: null)
                {
                    AcceptedStatesForVisibleMarketStatus = marketHalted
                };
            }

            // Seeds the control with the price fetched in InitializeViewModel; later values come
            // from OnMarketPriceUpdate.
            MarketDirectionSelection.Update(_marketPrice.ToUpdateParam());
        }

        private CiMarketDirectionSegmentedControlScheme GetMarketDirectionSegmentedControlSchemeForMarketState(
            MarketStatusSummary marketStatus)
        {
            // Suspended always gives the inactive scheme. NotQuoted gives the active scheme only
            // for a cash-equity user and the inactive one otherwise. Every other status gives the
            // active scheme.
            switch (marketStatus)
            {
                case MarketStatusSummary.Suspended:
                    return CiMarketDirectionSegmentedControlSchemes.ProductPageInactive;
                case MarketStatusSummary.NotQuoted:
                {
                    if (_userRepository.IsCashEquityUserLoggedIn())
                    {
                        return CiMarketDirectionSegmentedControlSchemes.ProductPage;
                    }

                    return CiMarketDirectionSegmentedControlSchemes.ProductPageInactive;
                }
                default:
                    return CiMarketDirectionSegmentedControlSchemes.ProductPage;
            }
        }

        private Type ReturnScreenType()
        {
            // Only Details maps to a tab type; any other requested screen returns null, which
            // CreateTabs treats as no match.
            if (MarketOverviewScreen == global::FenvaRex.Mobile.Core.NavigationParams.Enums.MarketOverviewScreen.Details)
            {
                return typeof(MarketInformationTabPO);
            }
            return null;
        }
    }
}
