/*
 * Drives a tab that lists the user's watchlists, tracks the selected one and edits its markets.
 * Selection goes through SelectWatchlist, which records the last used watchlist and points each
 * observer's streaming id at the new Id. Deleting a market changes the local lists first, then
 * either queues it in _marketsToDelete during edit state or deletes it through the watchlists
 * service at once, and offers two undo callbacks. _selectedItem and _isInEditState are the state
 * that deletion, undo, the info flags and the tab bar options all read. ViewResume activates the
 * observers and ViewPause disposes them, while the messenger tokens are released only in
 * RemovedFromCache.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Watchlists.Interfaces;
using FenvaRex.Mobile.Core.Application.Common.Interfaces;
using FenvaRex.Mobile.Core.Application.Extensions;
using FenvaRex.Mobile.Core.Application.HelperMethods;
using FenvaRex.Mobile.Core.Application.Messenger.Observers;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Common.WebSockets.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.ConnectionPolling.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Libs.MiscellaneousHelpers.Extensions;
using FenvaRex.Mobile.Libs.NavigationArgumentsData;
using FenvaRex.Mobile.Library.ApplicationHelpers.ClientPreferences;
using FenvaRex.Mobile.Library.ApplicationHelpers.WatchlistExtension;
using FenvaRex.Mobile.Library.Services.MarketSearchHelpers.Implementation.NavigationArgumentsData;
using FenvaRex.Mobile.Library.WebSockets.InstrumentFeed;
using MapsterMapper;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using NLog;
using SOLRIRO.Core.MvvmCross.Common.Interfaces;
using SOLRIRO.Core.MvvmCross.Factories.Interfaces;
using SOLRIRO.ModularisationBucket.Actions;
using SOLRIRO.ModularisationBucket.Data.Implementation;
using SOLRIRO.Shared.Abstractions.CommonModels.Messages;
using SOLRIRO.Shared.Abstractions.Constants;
using SOLRIRO.Shared.Abstractions.FeatureSpotlight;
using SOLRIRO.Shared.Abstractions.Interfaces;
using SOLRIRO.Shared.Abstractions.Interfaces.Charts;
using SOLRIRO.Shared.Abstractions.Interfaces.Common;
using SOLRIRO.Watchlists.Application.Helpers;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Application.Storage;

namespace FenvaRex.Mobile.Core.ViewModels
{
    [TabBarTitle("WatchlistsTitle")]
    public partial class WatchlistsCollectionViewModel : CachedViewModel, IWatchlistsCollectionViewModel
    {
        private const int AverageTimeInMsToFinishClosingAnimation = 1000;
        
        /// <summary>
        /// Option ids are shared by the items built in InitTabBarActionCollectionItems and the
        /// filter in CheckMarketsOnTheWatchlistForOptions, which finds options by these numbers, so
        /// each must stay distinct.
        /// </summary>
        private const int AddMarketsOptionId = 0;
        private const int EditMarketsOptionId = 1;
        private const int CreateWatchlistOptionId = 2;
        private const int ManageWatchlistOptionId = 3;
        private const int EnableQuickTradingOption = 4;
        private const int DisableQuickTradingOption = 5;
        
        private readonly ITaskFactory _taskFactory;
        private readonly IMapper _mapper;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly IQuickTradeMarketsHolderService _quickTradeMarketsHolderService;
        private readonly IUserRepository _userRepository;
        private readonly IWatchlistsStorage _watchlistsStorage;
        private readonly IInboxCampaignsService _inboxCampaignsService;
        private readonly IExtendedMvxNavigationService _navigationService;
        private readonly IDialogService _dialogService;
        private readonly IWatchlistsService _watchlistsService;
        private readonly INavigateToMarketsSearchAndBrowseAction _navigateToMarketsSearchAndBrowseAction;
        private readonly INavigateToMarketOverviewAction _navigateToMarketOverviewAction;
        private readonly IMarketChartService _marketChartService;
        private readonly IActiveViewModelsService _activeViewModelsService;
        private readonly IRegulatoryMessagesService _regulatoryMessagesService;

        /// <summary>
        /// Markets removed while in edit state are collected here instead of being deleted through
        /// the service, so at that point they are still in storage.
        /// </summary>
        private readonly List<IWatchlistMarketPO> _marketsToDelete;
        /// <summary>
        /// The watchlist currently shown. Delete, undo and option filtering read it without a null
        /// check, so they expect a selection to exist.
        /// </summary>
        private IWatchlistPO _selectedItem;
        private bool _isInEditState;
        private bool _isInitialized;
        private bool _openingInitializationPassed;
        private bool _isInQuickTradeState;

        /// <summary>
        /// The command properties have setters only. Values are stored through SetProperty so
        /// bindings are notified whenever one is assigned.
        /// </summary>
        private IMvxCommand _createWatchlistCommand;
        private IMvxCommand<ListItemMoveIndices> _reorderMarketCommand;
        private IMvxCommand _editWatchlistsCommand;
        private IMvxCommand<IWatchlistMarketPO> _deleteMarketCommand;
        private IMvxCommand _viewMarketsCommand;
        private IMvxAsyncCommand<IWatchlistMarketPO> _navigateToTradeCommand;

        public WatchlistsCollectionViewModel(
            ITaskFactory taskFactory,
            IRefreshWatchlistsAction refreshWatchlistsAction,
            IMapper mapper,
            IClientPreferencesRepository clientPreferencesRepository,
            IQuickTradeMarketsHolderService quickTradeMarketsHolderService,
            IUserRepository userRepository,
            IInboxCampaignsService inboxCampaignsService,
            IWatchlistsStorage watchlistsStorage,
            INavigateToMarketOverviewAction navigateToMarketOverviewAction,
            IMarketChartService marketChartService,
            INavigateToMarketsSearchAndBrowseAction navigateToMarketsSearchAndBrowseAction,
            IExtendedMvxNavigationService navigationService,
            IDialogService dialogService,
            IWatchlistsService watchlistsService,
            IActiveViewModelsService activeViewModelsService,
            IRegulatoryMessagesService regulatoryMessagesService)
        {
            _taskFactory = taskFactory;
            _mapper = mapper;
            _watchlistsStorage = watchlistsStorage;
            _inboxCampaignsService = inboxCampaignsService;
            _userRepository = userRepository;
            _quickTradeMarketsHolderService = quickTradeMarketsHolderService;
            _clientPreferencesRepository = clientPreferencesRepository;
            _watchlistsService = watchlistsService;
            _activeViewModelsService = activeViewModelsService;
            _regulatoryMessagesService = regulatoryMessagesService;
            _navigationService = navigationService;
            _dialogService = dialogService;
            _marketChartService = marketChartService;
            _navigateToMarketOverviewAction = navigateToMarketOverviewAction;
            _navigateToMarketsSearchAndBrowseAction = navigateToMarketsSearchAndBrowseAction;
            _marketsToDelete = new List<IWatchlistMarketPO>();

            RefreshWatchlistsAction = refreshWatchlistsAction;
            // Both collections are created once and never replaced. Later code clears and refills
            // them in place, so bindings to these instances stay valid.
            CollectionItems = new CiObservableCollection<IWatchlistPO>();
            TabBarActionCollectionItems = new CiObservableCollection<ICollectionItem>();
        }

        public bool ShouldNotCheckForDefaultWatchlistCreation { set; private get; }

        public ICiInteraction RefreshViewInteraction { get; } = new CiInteractionResult();

        /// <summary>
        /// Write-only. Every assignment, true or false, stores the flag and starts
        /// UpdateAndSelectDefaultWatchlistAsync on a task from _taskFactory through ExecuteSafe
        /// without awaiting it, so the setter returns before the update finishes.
        /// </summary>
        public bool OpeningInitializationPassed
        {
            set
            {
                _openingInitializationPassed = value;

                _taskFactory.GetTask(async () =>
                        await UpdateAndSelectDefaultWatchlistAsync())
                    .ExecuteSafe();
            }
        }

        public IRefreshWatchlistsAction RefreshWatchlistsAction { get; }

        public ICiObservableCollection<IWatchlistPO> CollectionItems { get; }

        /// <summary>
        /// Write-only. Assigning the current value again does nothing, and only a real change calls
        /// RequestDismissNotAllowedToTradePopup. The flag also feeds isMarketSelectionAllowed in
        /// CheckMarketsOnTheWatchlistForOptions.
        /// </summary>
        public bool IsInQuickTradeState
        {
            set
            {
                if (value == _isInQuickTradeState)
                {
                    return;
                }

                _isInQuickTradeState = value;
                RequestDismissNotAllowedToTradePopup();
            }
        }

        public ICiObservableCollection<ICollectionItem> TabBarActionCollectionItems { get; }

        /// <summary>
        /// A set from the binding goes through SelectWatchlist with saving as the last used
        /// watchlist turned on; SelectWatchlist is the only place the field is assigned.
        /// </summary>
        public IWatchlistPO SelectedCollectionItem
        {
            get => _selectedItem;
            set => SelectWatchlist(value, true);
        }

        public IMvxCommand CreateWatchlistCommand
        {
            set => SetProperty(ref _createWatchlistCommand, value);
        }

        public IMvxCommand<ListItemMoveIndices> ReorderMarketCommand
        {
            set => SetProperty(ref _reorderMarketCommand, value);
        }

        public IMvxCommand EditWatchlistsCommand
        {
            set => SetProperty(ref _editWatchlistsCommand, value);
        }

        public IMvxCommand<IWatchlistMarketPO> DeleteMarketCommand
        {
            set => SetProperty(ref _deleteMarketCommand, value);
        }

        public IMvxCommand ViewMarketsCommand
        {
            set => SetProperty(ref _viewMarketsCommand, value);
        }

        public IMvxAsyncCommand<IWatchlistMarketPO> NavigateToTradeCommand
        {
            set => SetProperty(ref _navigateToTradeCommand, value);
        }

        /// <summary>
        /// Example: with zero watchlists and edit state off this is true; entering edit state hides
        /// it, which is why the IsInEditState setter raises a change for it.
        /// </summary>
        public bool IsNoWatchlistInfoVisible => CollectionItems.Count == 0 && !IsInEditState;

        /// <summary>
        /// True when watchlists exist but no watchlist is selected or the selected one has no
        /// markets, since CurrentWatchlistHasMarkets is false for a null selection.
        /// </summary>
        public bool IsEmptyWatchlistInfoVisible => CollectionItems.Count > 0 && !CurrentWatchlistHasMarkets;

        public bool CurrentWatchlistHasMarkets => _selectedItem != null &&
                                                  _selectedItem.Markets.Count > 0;

        public bool SetToDefaultOnViewStart { set; private get; }

        /// <summary>
        /// The setter notifies CollectionItems and both info flags because their values depend on
        /// edit state. Entering edit state empties the tab bar options and leaving it rebuilds all
        /// six. An equal value returns early, so the options are not rebuilt needlessly.
        /// </summary>
        public bool IsInEditState
        {
            get => _isInEditState;
            set
            {
                if (_isInEditState == value)
                {
                    return;
                }

                _isInEditState = value;

                RaisePropertyChanged(() => CollectionItems);
                RaisePropertyChanged(() => IsInEditState);
                RaisePropertyChanged(() => IsNoWatchlistInfoVisible);
                RaisePropertyChanged(() => IsEmptyWatchlistInfoVisible);

                if (_isInEditState)
                {
                    TabBarActionCollectionItems.Clear();
                    return;
                }

                InitTabBarActionCollectionItems();
            }
        }
        
        public ICiInteraction<IUnreadInboxCampaignsPO> UnreadInboxCampaignsUpdated { get; } = 
            new CiInteractionResult<IUnreadInboxCampaignsPO>();

        public ICiInteraction ShowSpotlightIfNeededInteraction { get; } = new CiInteractionResult();

        /// <summary>
        /// This is async void, so callers cannot await it and the watchlist update may finish after
        /// it returns. The order is: register as active, activate observers, publish the resume
        /// token, then call base.ViewResume and clear the flag only when a refresh request was
        /// pending, so the next resume does not repeat it. In edit state the default watchlist is
        /// not reselected, which leaves the current selection and any queued _marketsToDelete
        /// untouched.
        /// </summary>
        public override async void ViewResume()
        {
            _activeViewModelsService.AddActiveViewModel(this);

            foreach (var observer in Observers)
            {
                observer.Activate();
            }

            MessageMediator.Publish(this, TokenNames.ApplicationResumeUpdatePricesException);

            if (_activeViewModelsService.RefreshDataRequestWasMade)
            {
                base.ViewResume();
                _activeViewModelsService.RefreshDataRequestWasMade = false;
            }

            if (_isInEditState)
            {
                return;
            }

            await TryToUpdateAndSelectDefaultWatchlistAsync();
        }

        public override void ViewStart()
        {
            base.ViewStart();
        }

        /// <summary>
        /// Mirrors ViewResume: it removes this instance from the active view models and disposes
        /// each observer, and ViewResume calls Activate on the same observers when the view
        /// returns.
        /// </summary>
        public override void ViewPause()
        {
            _activeViewModelsService.RemoveActiveViewModel(this);

            foreach (var observer in Observers)
            {
                observer.Dispose();
            }
        }

        public override void OnAttachEvents()
        {
        }

        public override void OnDetachEvents()
        {
        }
        
        /// <summary>
        /// The messenger tokens are released here, when the cached view model is dropped, not in
        /// ViewPause, so the subscriptions last across pause and resume.
        /// </summary>
        public override void RemovedFromCache()
        {
            UnsubscribeWatchlists();
        }
        
        /// <summary>
        /// Works on the selected watchlist. The analytics event is registered only outside edit
        /// state. The index is read before any removal so undo can restore the position: deleting
        /// the third market stores 2, and undo inserts at 2. The service delete call's returned
        /// task is not awaited.
        /// </summary>
        private void DeleteMarket(IWatchlistMarketPO watchlistMarketPO)
        {
            if (!_isInEditState)
            {
                AnalyticsService.RegisterWatchlistDeleteMarketEvent(watchlistMarketPO);
            }

            var index = _selectedItem.Markets.IndexOf(watchlistMarketPO);
            // The market is removed from the collection's entry for the selected watchlist,
            // NotifyAboutChanges refreshes the bound list, and then the market is removed from
            // _selectedItem itself.
            CollectionItems
                .GetItem(_selectedItem)
                .Markets
                .Remove(watchlistMarketPO);
            CollectionItems.NotifyAboutChanges(_selectedItem);
            _selectedItem.Markets.Remove(watchlistMarketPO);

            if (IsInEditState)
            {
                _marketsToDelete.Add(watchlistMarketPO);
            }
            else
            {
                _watchlistsService
                    .DeleteMarketFromWatchlistAndUpdateWatchlistsStorageAsync(_selectedItem.Id, watchlistMarketPO);
            }
            
            // The market also leaves the quick trade set, so a deleted market does not stay held
            // for quick trading.
            _quickTradeMarketsHolderService.RemoveMarketIfAlreadyExists(watchlistMarketPO.Id);

            // Passes the selected watchlist after its market was removed, so the saved last used
            // watchlist reflects the deletion.
            SaveLastSelectedItem(_selectedItem);

            PublishMessage(new UpdateWatchlistsUiMessage(this, _selectedItem));
            RaisePropertyChanged(() => CurrentWatchlistHasMarkets);
            RaisePropertyChanged(() => IsEmptyWatchlistInfoVisible);

            // The toast gets two callbacks. RestoreMarket only re-adds the market through the
            // service at the saved index, while UndoMarketRemoving also reinserts it into the
            // local lists. Both capture the market and index but read _selectedItem when they run,
            // not when the delete happened.
            void RestoreMarket()
            {
                _watchlistsService
                    .AddMarketToIndexInWatchlistAndUpdateWatchlistsStorageAsync(
                        _selectedItem.Id, 
                        watchlistMarketPO,
                        index);
            }

            void UndoMarketRemoving()
            {
                this.UndoMarketRemoving(watchlistMarketPO, index);
            }

            PublishMessage(new ShowUndoToastMessage(this, UndoMarketRemoving, RestoreMarket));
        }
        
        /// <summary>
        /// The service call comes first, then the local lists are updated. The index must lie
        /// between 0 and the current market count, which holds when the same watchlist is still
        /// selected and unchanged since the delete.
        /// </summary>
        private void UndoMarketRemoving(IWatchlistMarketPO watchlistMarketPO, int index)
        {
            _watchlistsService
                .AddMarketToIndexInWatchlistAndUpdateWatchlistsStorageAsync(
                    _selectedItem.Id, 
                    watchlistMarketPO, 
                    index);
            
            _selectedItem.Markets.Insert(index, watchlistMarketPO);
            CollectionItems.GetItem(_selectedItem).Markets.Insert(index, watchlistMarketPO);
            CollectionItems.NotifyAboutChanges(_selectedItem);
            
            RaisePropertyChanged(() => CurrentWatchlistHasMarkets);
            RaisePropertyChanged(() => IsEmptyWatchlistInfoVisible);
        }

        /// <summary>
        /// Each market of the selected watchlist is first flagged as selected when its Id is among
        /// the quick trade markets. Add and Edit markets are then hidden only when quick trade
        /// state is on, the watchlist has markets and its market count equals MaxAmountOfMarkets.
        /// Example: with a maximum of 3, three markets and quick trade on, both are hidden; with
        /// two markets they stay visible.
        /// </summary>
        private void CheckMarketsOnTheWatchlistForOptions(IActionSheetBuilder actionSheetBuilder)
        {
            var hasMarketsOnTheWatchlist = _selectedItem.Markets.Count > 0;
            var hasAllSelectedMarkets = _selectedItem.Markets.Count == _quickTradeMarketsHolderService.MaxAmountOfMarkets;
            foreach (var watchlistMarket in _selectedItem.Markets)
            {
                watchlistMarket.IsSelectedCollectionItem =
                    _quickTradeMarketsHolderService.QuickTradeMarkets.Exists(market => market.Id == watchlistMarket.Id);
            }

            var isMarketSelectionAllowed = !_isInQuickTradeState
                                           || !hasMarketsOnTheWatchlist
                                           || !hasAllSelectedMarkets;

            for (var index = 0; index < actionSheetBuilder.Options.Count; index++)
            {
                var option = actionSheetBuilder.Options[index];
                // Only the Add markets and Edit markets options change visibility; every other
                // option keeps its current setting.
                if (option.Id != AddMarketsOptionId && option.Id != EditMarketsOptionId)
                {
                    continue;
                }

                // The modified option is written back into Options at the same index, so the
                // change is stored in the list and not only in the local variable.
                option.IsVisible = isMarketSelectionAllowed;
                actionSheetBuilder.Options[index] = option;
            }
        }
        
        /// <summary>
        /// Rebuilds the six tab bar options in a fixed order with ids 0 to 5. Clear runs first so
        /// repeated calls from the IsInEditState setter do not duplicate entries. Both the Enable
        /// and the Disable quick trading options are always added here.
        /// </summary>
        private void InitTabBarActionCollectionItems()
        {
            TabBarActionCollectionItems.Clear();
            TabBarActionCollectionItems.Add(new ActionSheetOptionCollectionItem(
                Shared.Abstractions.Strings.Dialog.Watchlists.AddMarketsOption,
                AddMarketsOptionId));

            TabBarActionCollectionItems.Add(new ActionSheetOptionCollectionItem(
                Shared.Abstractions.Strings.Dialog.Watchlists.EditMarketsOption,
                EditMarketsOptionId));

            TabBarActionCollectionItems.Add(new ActionSheetOptionCollectionItem(
                Shared.Abstractions.Strings.Dialog.Watchlists.CreateWatchlistOption,
                CreateWatchlistOptionId));

            TabBarActionCollectionItems.Add(new ActionSheetOptionCollectionItem(
                Shared.Abstractions.Strings.Dialog.Watchlists.ManageWatchlistOption,
                ManageWatchlistOptionId));

            TabBarActionCollectionItems.Add(new ActionSheetOptionCollectionItem(
                Strings.Dialog.Watchlists.EnableQuickTradingOption,
                EnableQuickTradingOption));

            TabBarActionCollectionItems.Add(new ActionSheetOptionCollectionItem(
                Strings.Dialog.Watchlists.DisableQuickTradingOption,
                DisableQuickTradingOption));
        }

        /// <summary>
        /// Reselecting a watchlist with the same Id raises no SelectedCollectionItem change and
        /// leaves the observers alone, but still records the choice. When
        /// shouldSaveAsLastUsedWatchlist is true it is saved through RewriteLastUsedWatchlist;
        /// otherwise only the storage's current watchlist id is set.
        /// </summary>
        private void SelectWatchlist(IWatchlistPO value, bool shouldSaveAsLastUsedWatchlist)
        {
            if (_selectedItem != null && _selectedItem.Id == value?.Id)
            {
                if (shouldSaveAsLastUsedWatchlist)
                {
                    SaveLastSelectedItem(value);
                }
                else
                {
                    _watchlistsStorage.SetWatchlistId(value.Id);
                }

                return;
            }

            // SetProperty returns false when the value is unchanged, for example null replacing
            // null, and nothing further runs.
            if (!SetProperty(ref _selectedItem, value, nameof(SelectedCollectionItem)))
            {
                return;
            }

            foreach (var observer in Observers)
            {
                // Every observer now streams for the new watchlist, or gets null when the
                // selection was cleared.
                observer.StreamingContractId = SelectedCollectionItem?.Id;
            }

            if (shouldSaveAsLastUsedWatchlist)
            {
                SaveLastSelectedItem(value);
            }
            else
            {
                _watchlistsStorage.SetWatchlistId(value.Id);
            }
            
            RaisePropertyChanged(() => CurrentWatchlistHasMarkets);
            RaisePropertyChanged(() => IsEmptyWatchlistInfoVisible);
        }

        /// <summary>
        /// Every save of the last used watchlist goes through here, from both SelectWatchlist and
        /// DeleteMarket.
        /// </summary>
        private void SaveLastSelectedItem(IWatchlistPO selectedItem)
        {
            _watchlistsService.RewriteLastUsedWatchlist(selectedItem);
        }

        private void RequestDismissingQuickTrades()
        {
        }

        /// <summary>
        /// Disposes each of the six tokens. It is called once the view model leaves the cache.
        /// </summary>
        private void UnsubscribeWatchlists()
        {
            RemovingDefaultWatchlistToken.Dispose();
            ActiveWatchlistDeletedToken.Dispose();
            ConnectionStateChangedToken.Dispose();
            IsQuickTradingEnabledToken.Dispose();
            ActiveWatchlistChangedToken.Dispose();
            UpdateInboxCampaignMessagesToken.Dispose();
        }
    }
}
