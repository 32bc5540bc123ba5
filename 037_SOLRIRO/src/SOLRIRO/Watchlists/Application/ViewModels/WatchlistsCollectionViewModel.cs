/*
 * Drives the watchlists tab: it holds the client's watchlists as presentation objects, tracks
 * which one is selected, and turns user gestures into service calls for creating, reordering and
 * removing markets or watchlists. Initialization builds the commands and tab-bar button, reads the
 * quick-trading preference, and then runs the refresh action, which fills CollectionItems through
 * this view model as its data context. Message observers returned from GetObservers push later
 * changes back in. Market removal is optimistic: the row disappears at once, an undo snackbar is
 * shown, and the service call runs only when the snackbar expires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.CollectionViewModelExtensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Localization;
using FenvaRex.Mobile.Core.Messenger.Observers;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Actions;
using SOLRIRO.MarketOverview.Contracts.Actions;
using SOLRIRO.Shared.Abstractions.Services;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.Factories;
using SOLRIRO.Watchlists.Application.Messages.Observers;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Tabs;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Application.Storage;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.Messenger.EventArguments;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using Mapster;

namespace SOLRIRO.Watchlists.Application.ViewModels;

/// <summary>
/// Tab screen for the watchlists; it also acts as the holder that the inbox campaigns service
/// reports unread campaigns to while the view is resumed.
/// </summary>
[TabBarTitle("WatchlistsTitle")]
public class WatchlistsCollectionViewModel : CachedViewModel, IWatchlistsCollectionViewModel, IUnreadInboxCampaignsPOHolderViewModel
{
    /// <summary>
    /// Delay before the empty-name dialog is shown, so the name prompt can finish closing first.
    /// </summary>
    private const int AverageTimeInMsToFinishClosingAnimation = 1000;
    /// <summary>
    /// Ids of the edit action-sheet options; HandleActionSheetResultOption switches on these same
    /// values, so each id must stay unique.
    /// </summary>
    private const int AddMarketsOptionId = 0;
    private const int EditMarketsOptionId = 1;
    private const int CreateWatchlistOptionId = 2;
    private const int ManageWatchlistOptionId = 3;
    private const int EnableQuickTradingOption = 4;
    private const int DisableQuickTradingOption = 5;
    /// <summary>
    /// Colour name passed with every action-sheet option.
    /// </summary>
    private const string DefaultActionSheetColorName = "defaultActionSheetTitleColor";

    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly IQuickTradeMarketsHolderService _quickTradeMarketsHolderService;
    private readonly IUserRepository _userRepository;
    private readonly IWatchlistsStorage _watchlistsStorage;
    private readonly IInboxCampaignsService _inboxCampaignsService;
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly IWatchlistsService _watchlistsService;
    private readonly INavigateToMarketsSearchAndBrowseAction _navigateToMarketsSearchAndBrowseAction;
    private readonly INavigateToMarketOverviewAction _navigateToMarketOverviewAction;
    private readonly IActiveViewModelsService _activeViewModelsService;
    private readonly IRegulatoryMessagesService _regulatoryMessagesService;
    private readonly Notifications.ClientMessaging.Services.IClientMessagingService _clientMessagingService;
    private readonly IActionHandler _actionHandler;
    private readonly IDialogService _dialogService;
    private readonly IQuickTradeMarketPOFactory _quickTradeMarketPOFactory;
    private readonly IWatchlistPOFactory _watchlistPOFactory;

    /// <summary>
    /// Markets removed from the UI whose server-side removal is still waiting for the undo snackbar
    /// to expire.
    /// </summary>
    private readonly List<IWatchlistMarketPO> _marketsToDelete = new();
    /// <summary>
    /// Owning watchlist of each pending removal, so undo and the final service call act on the
    /// right watchlist even if the selection has changed meanwhile.
    /// </summary>
    private readonly Dictionary<IWatchlistMarketPO, IWatchlistPO> _marketsToDeleteWatchlists = new();
    /// <summary>
    /// Completed when a refresh finishes; replaced at the start of each refresh.
    /// </summary>
    private TaskCompletionSource<bool> _watchlistRefreshTaskCompletionSource;
    private IWatchlistPO _selectedItem;
    private bool _isInEditState;
    /// <summary>
    /// Becomes true at the end of the first ViewResume; before that, quick-trade changes don't
    /// trigger a reload, and resume shows the regulatory popup and spotlight path instead of
    /// reloading.
    /// </summary>
    private bool _isInitialized;
    private bool _isInQuickTradeState;
    private bool _shouldNotCheckForDefaultWatchlistCreation;
    private bool _openingInitializationPassed;
    private IMvxCommand _createWatchlistCommand;
    private IMvxCommand<ListItemMoveIndices> _reorderMarketCommand;
    private IMvxCommand _editWatchlistsCommand;
    private IMvxCommand<WatchlistMarketPO> _deleteMarketCommand;
    private IMvxCommand _viewMarketsCommand;
    private IMvxAsyncCommand<IWatchlistMarketPO> _navigateToTradeCommand;
    /// <summary>
    /// One-shot flag read by ViewStart to drop out of edit mode the next time the view starts.
    /// </summary>
    private bool _setToDefaultOnViewStart;

    /// <summary>
    /// Binds the refresh action to this instance, so running it updates this view model's
    /// collection and selection.
    /// </summary>
    public WatchlistsCollectionViewModel(
        IRefreshWatchlistsAction refreshWatchlistsAction,
        IClientPreferencesRepository clientPreferencesRepository,
        IQuickTradeMarketsHolderService quickTradeMarketsHolderService,
        IUserRepository userRepository,
        IInboxCampaignsService inboxCampaignsService,
        IWatchlistsStorage watchlistsStorage,
        INavigateToMarketOverviewAction navigateToMarketOverviewAction,
        INavigateToMarketsSearchAndBrowseAction navigateToMarketsSearchAndBrowseAction,
        IExtendedMvxNavigationService navigationService,
        IWatchlistsService watchlistsService,
        IActiveViewModelsService activeViewModelsService,
        IRegulatoryMessagesService regulatoryMessagesService,
        Notifications.ClientMessaging.Services.IClientMessagingService clientMessagingService,
        IActionHandler actionHandler,
        IDialogService dialogService,
        IQuickTradeMarketPOFactory quickTradeMarketPOFactory,
        IWatchlistPOFactory watchlistPOFactory)
    {
        RefreshWatchlistsAction = refreshWatchlistsAction;
        _clientPreferencesRepository = clientPreferencesRepository;
        _quickTradeMarketsHolderService = quickTradeMarketsHolderService;
        _userRepository = userRepository;
        _watchlistsStorage = watchlistsStorage;
        _navigateToMarketOverviewAction = navigateToMarketOverviewAction;
        _navigateToMarketsSearchAndBrowseAction = navigateToMarketsSearchAndBrowseAction;
        _navigationService = navigationService;
        _watchlistsService = watchlistsService;
        RefreshWatchlistsAction.AttachDataContext(this);
        ShowSpotlightIfNeededInteraction = new CiInteraction();
        _inboxCampaignsService = inboxCampaignsService;
        _activeViewModelsService = activeViewModelsService;
        _regulatoryMessagesService = regulatoryMessagesService;
        _clientMessagingService = clientMessagingService;
        _actionHandler = actionHandler;
        _dialogService = dialogService;
        _quickTradeMarketPOFactory = quickTradeMarketPOFactory;
        _watchlistPOFactory = watchlistPOFactory;
    }

    public IRefreshWatchlistsAction RefreshWatchlistsAction { get; }

    public bool ShouldNotCheckForDefaultWatchlistCreation
    {
        get => _shouldNotCheckForDefaultWatchlistCreation;
        set
        {
            if (_shouldNotCheckForDefaultWatchlistCreation == value)
            {
                return;
            }

            _shouldNotCheckForDefaultWatchlistCreation = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.ShouldNotCheckForDefaultWatchlistCreation);
        }
    }

    /// <summary>
    /// Hides the "no watchlists" info until the first load has finished, so it doesn't flash while
    /// data is still coming in.
    /// </summary>
    public bool OpeningInitializationPassed
    {
        get => _openingInitializationPassed;
        set
        {
            if (_openingInitializationPassed == value)
            {
                return;
            }

            _openingInitializationPassed = value;

            // IsNoWatchlistInfoVisible is derived from this flag, so bindings need a change notice
            // for it as well.
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.IsNoWatchlistInfoVisible);
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.OpeningInitializationPassed);
        }
    }

    public bool IsInQuickTradeState
    {
        get => _isInQuickTradeState;
        set
        {
            // Worked out before SetProperty, because after the field is set the old and new values
            // can no longer be compared; a reload happens only for a real change after the first
            // resume.
            var shouldRefreshWatchlists = _isInQuickTradeState != value && _isInitialized;
            SetProperty(ref _isInQuickTradeState, value, nameof(IsInQuickTradeState));

            if (shouldRefreshWatchlists)
            {
                RefreshWatchlists(IRefreshWatchlistsAction.Parameter.Reload());
            }
        }
    }

    /// <summary>
    /// Setting from the UI stores the choice as the last used watchlist, then notifies every
    /// property derived from the selection.
    /// </summary>
    public IWatchlistPO SelectedCollectionItem
    {
        get => _selectedItem;
        set
        {
            SelectWatchlist(value, true);
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.IsNoWatchlistInfoVisible);
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.CurrentWatchlistHasMarkets);
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.IsEmptyWatchlistInfoVisible);
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.SelectedCollectionItem);
        }
    }


    public IMvxCommand CreateWatchlistCommand
    {
        get => _createWatchlistCommand;
        private set
        {
            if (Equals(_createWatchlistCommand, value))
            {
                return;
            }

            _createWatchlistCommand = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.CreateWatchlistCommand);
        }
    }

    public IMvxCommand<ListItemMoveIndices> ReorderMarketCommand
    {
        get => _reorderMarketCommand;
        private set
        {
            if (Equals(_reorderMarketCommand, value))
            {
                return;
            }

            _reorderMarketCommand = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.ReorderMarketCommand);
        }
    }

    public IMvxCommand CreateWatchlistFromContextMenuCommand { get; }

    public IMvxCommand EditWatchlistsCommand
    {
        get => _editWatchlistsCommand;
        private set
        {
            if (Equals(_editWatchlistsCommand, value))
            {
                return;
            }

            _editWatchlistsCommand = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.EditWatchlistsCommand);
        }
    }

    public IMvxCommand<WatchlistMarketPO> DeleteMarketCommand
    {
        get => _deleteMarketCommand;
        private set
        {
            if (Equals(_deleteMarketCommand, value))
            {
                return;
            }

            _deleteMarketCommand = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.DeleteMarketCommand);
        }
    }

    public IMvxCommand ViewMarketsCommand
    {
        get => _viewMarketsCommand;
        set
        {
            if (Equals(_viewMarketsCommand, value))
            {
                return;
            }

            _viewMarketsCommand = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.ViewMarketsCommand);
        }
    }

    public IMvxAsyncCommand<IWatchlistMarketPO> NavigateToTradeCommand
    {
        get => _navigateToTradeCommand;
        private set
        {
            if (Equals(_navigateToTradeCommand, value))
            {
                return;
            }

            _navigateToTradeCommand = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.NavigateToTradeCommand);
        }
    }

    public ICiObservableCollection<IWatchlistPO> CollectionItems { get; } = new CiObservableCollection<IWatchlistPO>();

    public ICiObservableCollection<ICollectionItem> TabBarActionCollectionItems { get; } =
        new CiObservableCollection<ICollectionItem>();

    /// <summary>
    /// True only once loading has finished, no watchlists exist and nothing is selected.
    /// </summary>
    public bool IsNoWatchlistInfoVisible =>
        OpeningInitializationPassed && !CollectionItems.Any() && SelectedCollectionItem is null;

    /// <summary>
    /// Shown when watchlists exist but the selected one has no markets, or nothing is selected.
    /// </summary>
    public bool IsEmptyWatchlistInfoVisible =>
        !CurrentWatchlistHasMarkets && CollectionItems.Any();

    public bool CurrentWatchlistHasMarkets =>
        SelectedCollectionItem?.HasMarkets ?? false;

    public bool SetToDefaultOnViewStart
    {
        get => _setToDefaultOnViewStart;
        set
        {
            if (_setToDefaultOnViewStart == value)
            {
                return;
            }

            _setToDefaultOnViewStart = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.SetToDefaultOnViewStart);
        }
    }

    /// <summary>
    /// Setting the flag pushes edit mode to every watchlist; leaving edit mode also runs the
    /// reorder and delete commands with a null argument before the field changes.
    /// </summary>
    public bool IsInEditState
    {
        get => _isInEditState;
        set
        {
            if(_isInEditState == value)
            {
                return;
            }

            // Done before the field is updated so each watchlist already has the new mode when
            // change listeners run.
            foreach (var item in CollectionItems)
            {
                item.IsInEditMode = value;
            }

            if (_isInEditState != value && value == false)
            {
                ReorderMarketCommand.Execute(null);
                DeleteMarketCommand.Execute(null);
            }

            _isInEditState = value;
            RaisePropertyChanged(WatchlistsCollectionViewModelPropertyNameStrings.IsInEditState);
        }
    }

    public ICiInteraction<IUnreadInboxCampaignsPO> UnreadInboxCampaignsUpdated { get; } = new CiInteraction<IUnreadInboxCampaignsPO>();

    public ICiInteraction ShowSpotlightIfNeededInteraction { get; }

    /// <summary>
    /// When no refresh has started yet, a fresh source is made and its task waits for the next
    /// refresh; that task is cancelled when RefreshWatchlists replaces the source, so a waiter may
    /// need to call again. After a refresh finishes, the completed task stays here and later calls
    /// return it at once with true.
    /// </summary>
    public Task<bool> WaitForWatchlistsRefresh()
    {
        _watchlistRefreshTaskCompletionSource ??= new TaskCompletionSource<bool>();
        return _watchlistRefreshTaskCompletionSource.Task;
    }

    /// <summary>
    /// Public entry point for choosing the saved or first watchlist, used once CollectionItems has
    /// been filled.
    /// </summary>
    public Task SelectLastUsedOrFirstWatchlist()
    {
        return SelectLastUsedWatchlistOrFirst();
    }

    /// <summary>
    /// Declared async void because it overrides a void lifecycle hook; any exception thrown after
    /// an await is not observed by the caller.
    /// </summary>
    public override async void ViewResume()
    {
        base.ViewResume();
        // Later resumes reload and pass the selected watchlist's name to the refresh action; the
        // first resume waits for any regulatory popup before raising the spotlight interaction.
        if (_isInitialized)
        {
            await RefreshWatchlists(IRefreshWatchlistsAction.Parameter.Reload(_selectedItem?.Name));
        }
        else
        {
            await WaitForRegulatoryPopup();
            ShowSpotlightIfNeededInteraction.Raise();
        }

        // Registers as inbox holder only while resumed; ViewPause clears it again.
        _inboxCampaignsService.SetHolderViewModel(this);
        await _inboxCampaignsService.RaiseUnreadCampaigns();

        // Set only after the first pass, so the first resume takes the popup and spotlight branch
        // and not a reload.
        _isInitialized = true;

        // Client messages are shown without awaiting, so resume doesn't wait for them.
        _clientMessagingService.ShowAllMessagesAsync().FireAndForget();
    }

    public override void ViewStart()
    {
        base.ViewStart();

        // Consumes the one-shot flag and leaves edit mode, which also runs the pending reorder and
        // delete commands.
        if (SetToDefaultOnViewStart)
        {
            SetToDefaultOnViewStart = false;
            IsInEditState = false;
        }
    }

    public override void ViewPause()
    {
        base.ViewPause();
        // Resets finished or pending quick trades so they don't stay open while the tab is hidden.
        RequestDismissingQuickTrades();
        _inboxCampaignsService.SetHolderViewModel(null);
    }

    /// <summary>
    /// Only the selected watchlist listens for events; SelectWatchlist moves the subscription when
    /// the selection changes.
    /// </summary>
    public override void OnAttachEvents()
    {
        _selectedItem?.AttachEvents();
    }

    public override void OnDetachEvents()
    {
        UnsubscribeWatchlists();
        _selectedItem?.DetachEvents();
        base.OnDetachEvents();
    }

    /// <summary>
    /// Compares with the default equality in order, so the same watchlists in a new order also
    /// count as a change.
    /// </summary>
    public bool HasWatchlistChanged(IList<IWatchlistPO> watchlistsPo)
    {
        return !CollectionItems.SequenceEqual(watchlistsPo);
    }

    public override void RemovedFromCache()
    {
        UnsubscribeWatchlists();
    }

    /// <summary>
    /// Resets in order: hide the no-watchlist info, clear the list and selection, re-read quick
    /// trading for the new account, then reload.
    /// </summary>
    public async Task OnAccountSwitched()
    {
        OpeningInitializationPassed = false;
        CollectionItems?.Clear();
        SelectedCollectionItem = null;
        await SetQuickTradingState();
        await RefreshWatchlists(IRefreshWatchlistsAction.Parameter.Reload());
    }

    /// <summary>
    /// Keeps the base observers and adds the watchlist observers that feed messages about changed,
    /// renamed or deleted watchlists, market changes, resets and account switches into this
    /// instance.
    /// </summary>
    protected override IEnumerable<IMessageObserver> GetObservers()
    {
        foreach (var observer in base.GetObservers())
        {
            yield return observer;
        }

        yield return new WatchlistsCollectionChangedMessageObserver(this);
        yield return new WatchlistsCollectionImmediateChangedObserver(this, _watchlistPOFactory);
        yield return new WatchlistRenamedMessageObserver(this);
        yield return new WatchlistDeletedMessageObserver(this);
        yield return new SetViewModelToDefaultMessageObserver(this);
        yield return new WatchlistCollectionMarketOnWatchlistChangedMessageObserver(this, _quickTradeMarketPOFactory);
        yield return new AccountSwitchedMessageObserver(this);
    }

    /// <summary>
    /// Registers itself with the active view models service before base initialization runs.
    /// </summary>
    protected override async Task InitializeViewModel()
    {
        _activeViewModelsService.Add(this);
        await base.InitializeViewModel();

        // The ??= assignments keep existing commands if initialization runs again, so bindings
        // keep the same instances.
        DeleteMarketCommand ??= new MvxCommand<WatchlistMarketPO>(DeleteMarket);

        ReorderMarketCommand ??= new MvxAsyncCommand<ListItemMoveIndices>(ReorderMarket);

        CreateWatchlistCommand ??= new MvxAsyncCommand(CreateWatchlist);

        EditWatchlistsCommand ??= new MvxAsyncCommand(EditWatchlist);

        NavigateToTradeCommand ??= new MvxAsyncCommand<IWatchlistMarketPO>(NavigateToTrade);

        ViewMarketsCommand ??= new MvxAsyncCommand(async () =>
        {
            await _navigateToMarketsSearchAndBrowseAction
                .AttachInvocationOrigin(InvocationOrigin.EmptyWatchlist)
                .ExecuteGuarded();
        });

        // Needs CreateWatchlistCommand already built, because the tab-bar button captures it.
        InitTabBarActionCollectionItems();
        // Read before the first refresh, and while _isInitialized is still false, so setting
        // IsInQuickTradeState here doesn't start an extra reload.
        await SetQuickTradingState();
        await RefreshWatchlists(IRefreshWatchlistsAction.Parameter.Initialize);
    }

    /// <summary>
    /// Waits only when popups are due and one is on screen; otherwise returns at once.
    /// </summary>
    private async Task WaitForRegulatoryPopup()
    {
        if (_regulatoryMessagesService.ShouldShowAnyPopups() && _regulatoryMessagesService.PresentedPopup != null)
        {
            await _regulatoryMessagesService.PresentedPopup;
        }
    }

    /// <summary>
    /// A null argument returns at once; otherwise the market leaves the list now and the snackbar
    /// decides between undo and the real removal.
    /// </summary>
    private void DeleteMarket(WatchlistMarketPO watchlistMarketPO)
    {
        if (watchlistMarketPO == null)
        {
            return;
        }

        var index = DeleteMarketFromCollection(watchlistMarketPO);

        var snackbarPayload = CreateSnackbarForMarketDeletion(watchlistMarketPO, index);

        Messenger.RequestDisplayingSnackbar(this, snackbarPayload);
    }

    /// <summary>
    /// The snackbar's Guid is captured so the undo button can dismiss that snackbar by id. Undo
    /// reinserts the market at its old index; expiry after five seconds runs
    /// TryDeleteWatchlistMarket.
    /// </summary>
    private ISnackbarPayload CreateSnackbarForMarketDeletion(WatchlistMarketPO watchlistMarketPO, int index)
    {
        var snackBarId = Guid.NewGuid();
        return new SnackbarPayload
        {
            Id = snackBarId,
            Message = string.Format(LocalizationProvider["RemovedMarket"], watchlistMarketPO.Name),
            ButtonText = LocalizationProvider["Undo"],
            ExpiresIn = TimeSpan.FromSeconds(5),
            ActionButtonTappedCommand = new MvxAsyncCommand(() =>
            {
                Messenger.RequestDismissingSnackbar(this, snackBarId.ToString());
                UndoMarketRemoving(watchlistMarketPO, index);
                return Task.CompletedTask;
            }),
            SnackbarExpiredCommand = new MvxAsyncCommand(TryDeleteWatchlistMarket)
        };
    }

    /// <summary>
    /// Sends every pending removal, not only the one whose snackbar expired, and then clears it
    /// from both tracking collections. Iterating a copy lets entries be removed from the list
    /// during the loop without an enumeration error.
    /// </summary>
    private async Task TryDeleteWatchlistMarket(CancellationToken token)
    {
        if (!_marketsToDelete.Any())
            return;
        foreach (var market in _marketsToDelete.ToList())
        {
            // Falls back to the current selection when no owner was recorded.
            var watchlist = _marketsToDeleteWatchlists.TryGetValue(market, out var ownerWatchlist)
                ? ownerWatchlist
                : SelectedCollectionItem;
            // The market id comes first, then an empty list, then a list holding only the owning
            // watchlist's id; the call runs through the action handler's SafeExecute.
            await _actionHandler.SafeExecute(
                () => _watchlistsService.RearrangeMarketInWatchlists(market.Id, Array.Empty<int>(),
                    new[]
                    {
                        watchlist!.Id
                    }, token));
            _marketsToDelete.Remove(market);
            _marketsToDeleteWatchlists.Remove(market);
        }
    }

    /// <summary>
    /// Puts the market back at the index it had when removed. Example: markets [A, B, C], B removed
    /// at index 1, leaving [A, C]; undo inserts at 1 and gives [A, B, C]. It is also dropped from
    /// the pending lists so expiry won't remove it.
    /// </summary>
    private void UndoMarketRemoving(IWatchlistMarketPO watchlistMarketPO, int index)
    {
        var watchlist = _marketsToDeleteWatchlists.TryGetValue(watchlistMarketPO, out var ownerWatchlist)
            ? ownerWatchlist
            : SelectedCollectionItem;
        watchlist!.Markets.Insert(index, watchlistMarketPO);
        _marketsToDelete.Remove(watchlistMarketPO);
        _marketsToDeleteWatchlists.Remove(watchlistMarketPO);
    }

    /// <summary>
    /// Needs a selected watchlist. Records the index before removal for undo, and the owning
    /// watchlist for both undo and expiry.
    /// </summary>
    private int DeleteMarketFromCollection(IWatchlistMarketPO watchlistMarketPO)
    {
        var index = SelectedCollectionItem!.Markets.IndexOf(watchlistMarketPO);
        SelectedCollectionItem.Markets.Remove(watchlistMarketPO);
        _marketsToDelete.Add(watchlistMarketPO);
        _marketsToDeleteWatchlists[watchlistMarketPO] = SelectedCollectionItem;
        return index;
    }

    /// <summary>
    /// Passes the names of all existing watchlists to the name prompt. A cancelled or failed prompt
    /// ends quietly; an empty name shows an error after the closing delay.
    /// </summary>
    private async Task CreateWatchlist(CancellationToken token)
    {
        var parameters = new WatchlistNameInputPromptParameter(
            LocalizationProvider["EditWatchlistActionSheetCreateWatchlistOptionTitle"],
            LocalizationProvider["EditWatchlistActionSheetCreateWatchlistPromptPlaceholderTitle"],
            LocalizationProvider["EditWatchlistActionSheetCreateWatchlistButtonTitle"],
            CollectionItems.Select(x => x.Name));

        var promptResult = await NavigationService.Navigate<WatchlistNameInputPromptViewModel, IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>(
            parameters,
            InvocationOrigin.Watchlist,
            token);

        if (promptResult is not { IsSuccessful: true })
        {
            return;
        }
        if (string.IsNullOrEmpty(promptResult.Result))
        {
            await TaskFactory.Delay(AverageTimeInMsToFinishClosingAnimation, token);
            await DisplayWrongNameDialog();
            return;
        }

        await CreateNewWatchlist(promptResult, token);
    }

    /// <summary>
    /// IsBusy wraps the service call so the UI can show progress during creation.
    /// </summary>
    private async Task CreateNewWatchlist(IWatchlistNameInputPromptResult promptResult, CancellationToken cancellationToken)
    {
        IsBusy = true;
        await _actionHandler.SafeExecute(() => _watchlistsService.CreateWatchlist(
            promptResult.Result!,
            true,
            cancellationToken));
        IsBusy = false;
    }

    private Task DisplayWrongNameDialog()
    {
        var dialog = DialogBuilder.Builder
            .AddTitle(LocalizationProvider["CreateWatchlistWrongNameDialogTitle"])
            .AddMessage(LocalizationProvider["CreateWatchlistWrongNameDialogNameCannotBeEmptyMessage"])
            .AddFirstButton(LocalizationProvider["Ok"])
            .Create();
        return _dialogService.ShowDialog(dialog);
    }

    /// <summary>
    /// Taps on markets are ignored in edit mode, and also while a quick-trade market has a
    /// transaction in progress, so a row in quick trade doesn't open the market screen.
    /// </summary>
    private async Task NavigateToTrade(IWatchlistMarketPO watchlistMarketPO)
    {
        if (SelectedCollectionItem!.IsInEditMode)
        {
            return;
        }
        if (watchlistMarketPO is IQuickTradeMarketPO quickTradeMarketPO
            && quickTradeMarketPO.TransactionState != QuickTransactionState.NotStarted)
        {
            return;
        }

        // Opens the market overview on its first screen for the tapped market's id.
        await _navigateToMarketOverviewAction.ExecuteGuarded(new(watchlistMarketPO.Market.Id, MarketOverviewInitialScreen.First));
    }

    /// <summary>
    /// When already editing, the same button leaves edit mode, which commits the changes, and no
    /// action sheet is shown.
    /// </summary>
    private async Task EditWatchlist(CancellationToken arg)
    {
        if (IsInEditState)
        {
            IsInEditState = false;
            return;
        }

        var actionSheetBuilder = ActionSheetBuilder.Builder
            .AddTitle(LocalizationProvider["EditWatchlistActionSheetMessage"])
            .AddAccessibilityIdentifier("EditWatchlistActionSheet");
        CheckMarketsOnTheWatchlistForOptions(actionSheetBuilder);

        // The quick-trading toggle is offered only when the logged-in user is not a cash equity
        // user.
        if (!_userRepository.IsCashEquityUserLoggedIn())
        {
            await AddQuickTradingOption(actionSheetBuilder, EnableQuickTradingOption, DisableQuickTradingOption);
        }
        var actionSheet = actionSheetBuilder.Create();

        var resultOption = await _dialogService.ShowActionSheet(actionSheet);
        await HandleActionSheetResultOption(resultOption);
    }

    /// <summary>
    /// Add markets, Edit markets and Manage watchlists appear only when at least one watchlist
    /// exists; Create watchlist is always offered, so with no watchlists the sheet shows create
    /// only, plus any quick-trading option.
    /// </summary>
    private void CheckMarketsOnTheWatchlistForOptions(IActionSheetBuilder actionSheetBuilder)
    {
        if (CollectionItems.Any())
        {
            actionSheetBuilder.AddOption(AddMarketsOptionId,
                LocalizationProvider["EditWatchlistActionSheetAddMarketsOptionTitle"],
                DefaultActionSheetColorName);

            actionSheetBuilder.AddOption(EditMarketsOptionId,
                LocalizationProvider["EditWatchlistActionSheetEditMarketsOptionTitle"],
                DefaultActionSheetColorName);
        }

        actionSheetBuilder.AddOption(CreateWatchlistOptionId,
            LocalizationProvider["EditWatchlistActionSheetCreateWatchlistOptionTitle"],
            DefaultActionSheetColorName);

        if (CollectionItems.Any())
        {
            actionSheetBuilder.AddOption(ManageWatchlistOptionId,
                LocalizationProvider["EditWatchlistActionSheetManageWatchlistsOptionTitle"],
                DefaultActionSheetColorName);
        }
    }

    /// <summary>
    /// A null result (sheet dismissed) or a running spotlight tour ends here without action.
    /// </summary>
    private async Task HandleActionSheetResultOption(IActionSheetOption resultOption)
    {
        if (resultOption == null || SpotlightOrchestratorBase.InProgress)
        {
            return;
        }

        switch (resultOption.Id)
        {
            case CreateWatchlistOptionId:
                CreateWatchlistCommand.Execute();
                break;
            case AddMarketsOptionId:
                await _navigateToMarketsSearchAndBrowseAction
                    .AttachInvocationOrigin(InvocationOrigin.EditWatchlistActionSheet)
                    .ExecuteGuarded();
                break;
            case ManageWatchlistOptionId:
                await _navigationService.Navigate<ManageWatchlistsViewModel>();
                break;
            case EditMarketsOptionId:
                IsInEditState = true;
                break;
            // Enabling first makes sure the trade-confirmation preference exists, then saves the
            // enabled flag.
            case EnableQuickTradingOption:
                await CheckQuickTradingConfirmationSetting();
                await SaveQuickTradingPreference();
                break;
            case DisableQuickTradingOption:
                await SaveQuickTradingPreference(false);
                break;
        }
    }

    /// <summary>
    /// Offers Enable when the stored preference is missing or false, and Disable only when it is
    /// stored as true.
    /// </summary>
    private async Task AddQuickTradingOption(IActionSheetBuilder actionSheetBuilder,
        int enableQuickTradingOption,
        int disableQuickTradingOption)
    {
        var quickTradingEnabledPreference = await _clientPreferencesRepository.Get<bool>("QUICK_TRADING_ENABLED");
        if (quickTradingEnabledPreference is not { Value: true })
        {
            actionSheetBuilder.AddOption(enableQuickTradingOption, LocalizationProvider["EditWatchlistActionSheetEnableQuickTrading"],
                DefaultActionSheetColorName);
        }
        else
        {
            actionSheetBuilder.AddOption(disableQuickTradingOption, LocalizationProvider["EditWatchlistActionSheetDisableQuickTrading"],
                DefaultActionSheetColorName);
        }
    }

    /// <summary>
    /// IsInQuickTradeState changes only if the save reports success; that setter then reloads the
    /// watchlists.
    /// </summary>
    private async Task SaveQuickTradingPreference(bool isQuickTradingEnabled = true)
    {
        await _actionHandler.SafeExecute(async () =>
        {
            var isSuccessful = await _clientPreferencesRepository.Save("QUICK_TRADING_ENABLED", isQuickTradingEnabled);

            if (isSuccessful)
            {
                IsInQuickTradeState = isQuickTradingEnabled;
            }
        });
    }

    /// <summary>
    /// Asks only when the confirmation preference has never been stored; the first button stores
    /// true and any other result stores false.
    /// </summary>
    private async Task CheckQuickTradingConfirmationSetting()
    {
        var quickTradingConfirmationPreference = await _clientPreferencesRepository.Get<bool>("QUICK_TRADING_CONFIRMATION");
        if (quickTradingConfirmationPreference == null)
        {
            var dialog = DialogBuilder.Builder
                .AddSubtitle(LocalizationProvider["TradeConfirmationsDialogSubtitle"])
                .AddMessage(LocalizationProvider["TradeConfirmationsDialogMessage"])
                .AddFirstButton(LocalizationProvider["Yes"])
                .AddSecondButton(LocalizationProvider["No"])
                .AddStyle(DialogStyle.Pop)
                .Create();
            var result = await _dialogService.ShowDialog(dialog);
            await _actionHandler.SafeExecute(() => _clientPreferencesRepository.Save("QUICK_TRADING_CONFIRMATION", result.Option == DialogOption.FirstButton));
        }
    }

    /// <summary>
    /// A null argument or a move onto the same index does nothing. Otherwise the move is applied
    /// locally and the full market-to-order map is sent only when some display order really
    /// changed.
    /// </summary>
    private async Task ReorderMarket(ListItemMoveIndices moveIndices, CancellationToken token)
    {
        if (moveIndices is null || moveIndices.FromIndex == moveIndices.ToIndex)
        {
            return;
        }

        SelectedCollectionItem!.Markets.Move(moveIndices.FromIndex, moveIndices.ToIndex);
        var changed = UpdateDisplayOrder();
        if (changed)
        {
            var watchlistId = SelectedCollectionItem.Id;
            // Keyed by market id value; two markets with the same id in one watchlist would make
            // ToDictionary throw.
            var marketsIdsAndDisplayOrders = SelectedCollectionItem.Markets.ToDictionary(
                keySelector: marketPO => marketPO.Market.Id.Value,
                elementSelector: marketPO => marketPO.DisplayOrder);

            await _actionHandler.SafeExecute(
                () => _watchlistsService.ReorderWatchlistMarkets(watchlistId, marketsIdsAndDisplayOrders, token));
        }
    }

    /// <summary>
    /// Resets each market's DisplayOrder to its position and reports whether any value differed.
    /// Example: orders [0, 1, 2]; moving index 0 to 2 gives [1, 2, 0], rewritten as [0, 1, 2],
    /// result true.
    /// </summary>
    private bool UpdateDisplayOrder()
    {
        var hasChanged = false;

        for (var i = 0; i < SelectedCollectionItem!.Markets.Count; i++)
        {
            if (SelectedCollectionItem.Markets[i].DisplayOrder != i)
            {
                hasChanged = true;
            }

            SelectedCollectionItem.Markets[i].DisplayOrder = i;
        }

        return hasChanged;
    }

    /// <summary>
    /// Returns early when the button already exists, so running initialization again doesn't add a
    /// second button.
    /// </summary>
    private void InitTabBarActionCollectionItems()
    {
        if (TabBarActionCollectionItems.Any()) return;

        var addWatchlistButton = new TabActionButtonPO("Add_Circle_Line", CreateWatchlistCommand);

        TabBarActionCollectionItems.Clear();
        TabBarActionCollectionItems.Add(addWatchlistButton);
    }

    /// <summary>
    /// Selecting the current item does nothing. Events move from the old selection to the new one;
    /// a null value stops after detaching. The extension gets a flag that is true when nothing was
    /// selected before.
    /// </summary>
    private void SelectWatchlist(IWatchlistPO value, bool shouldSaveAsLastUsedWatchlist)
    {
        if (value == _selectedItem)
        {
            return;
        }

        _selectedItem?.DetachEvents();

        var isInitialWatchlistSet = _selectedItem is null;

        _selectedItem = value;
        _selectedItem?.AttachEvents();

        if (_selectedItem is null)
        {
            return;
        }

        this.SelectItem(_selectedItem, isInitialWatchlistSet);

        if (shouldSaveAsLastUsedWatchlist)
        {
            SaveLastSelectedItem(_selectedItem);
        }
    }

    /// <summary>
    /// Stored per trading account; with no logged-in user nothing is saved.
    /// </summary>
    private void SaveLastSelectedItem(IWatchlistPO selectedItem)
    {
        if (_userRepository.TryGetUser(out var user))
        {
            _watchlistsStorage.SetLastUsedWatchlist(user.CurrentTradingAccount.TradingAccountId, selectedItem.Id);
        }
    }

    /// <summary>
    /// Uses the watchlist saved for the current trading account if it is still in the list,
    /// otherwise the first one. Example: saved id 7 but the list holds ids 3 and 5, so the
    /// watchlist with id 3 is chosen; an empty list gives null.
    /// </summary>
    private async Task SelectLastUsedWatchlistOrFirst()
    {
        int? savedWatchlistId = default;
        
        if (_userRepository.TryGetUser(out var user))
        {
            savedWatchlistId = await _watchlistsStorage.GetLastUsedWatchlist(user.CurrentTradingAccount.TradingAccountId);
        }

        var selectedWatchlist = CollectionItems.FirstOrDefault(wl => wl.Id == savedWatchlistId)
                              ?? CollectionItems.FirstOrDefault();

        SelectWatchlist(selectedWatchlist, selectedWatchlist is null);
    }

    /// <summary>
    /// A missing preference, or one the guarded read never assigned, turns quick trade state off.
    /// </summary>
    private async Task SetQuickTradingState()
    {
        IPreference<bool> editStatePreference = null;

        await _actionHandler.SafeExecute(async () =>
        {
            editStatePreference = await _clientPreferencesRepository.Get<bool>("QUICK_TRADING_ENABLED");
        });

        IsInQuickTradeState = editStatePreference is not null && editStatePreference.Value;
    }

    /// <summary>
    /// Cancels the task of any earlier waiter, gives new waiters a fresh one, and completes it with
    /// true when the guarded refresh returns.
    /// </summary>
    private async Task RefreshWatchlists(IRefreshWatchlistsAction.Parameter parameter)
    {
        _watchlistRefreshTaskCompletionSource?.TrySetCanceled();
        _watchlistRefreshTaskCompletionSource = new TaskCompletionSource<bool>();
        await RefreshWatchlistsAction.ExecuteGuarded(parameter);
        _watchlistRefreshTaskCompletionSource?.TrySetResult(true);
    }

    /// <summary>
    /// Works on a copy of the matching markets, since changing their state could change what the
    /// holder service returns; each one goes back to NotStarted.
    /// </summary>
    private void RequestDismissingQuickTrades()
    {
        var quickTradeMarketPOs = _quickTradeMarketsHolderService.Get(
                QuickTransactionState.Confirmation,
                QuickTransactionState.Failed,
                QuickTransactionState.Successful)
            .ToList();

        foreach (var quickTradeMarketPO in quickTradeMarketPOs)
        {
            quickTradeMarketPO.TransactionState = QuickTransactionState.NotStarted;
        }
    }

    /// <summary>
    /// Flattens the market items of every watchlist and unsubscribes those that are subscribers.
    /// </summary>
    private void UnsubscribeWatchlists()
    {
        this.UnsubscribeItems(CollectionItems.SelectMany(w => w.CollectionItems).OfType<ISubscriber>());
    }
}
