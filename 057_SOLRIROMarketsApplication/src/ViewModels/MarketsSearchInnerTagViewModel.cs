/*
 * Shows the markets for one tag, which arrives through Prepare and is stored for later use. The
 * constructor binds two instances of the same markets action to the Items and PopularItems
 * collections and to their busy handlers, and binds the tag and popularity actions to the view
 * model itself. InitializeViewModel runs the popularity and tag actions, then fetches either all
 * markets alone or popular markets first, depending on the user's role. Each fetch is followed by
 * a fill step that copies market objects into PopularMarketsVM or AllMarketsVM. When the view
 * finishes, the subscribers in both collections are unsubscribed.
 */
using System.Collections;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.CollectionViewModelExtensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.BusyHandlers;
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using MvvmCross.Commands;

namespace SOLRIRO.Markets.Application.ViewModels;

public class MarketsSearchInnerTagViewModel
    : ViewModelBase<IMarketsSearchInnerParams>, IMarketsSearchInnerTagViewModel
{
    /// <summary>
    /// Passed with the tag id as the page size when fetching all markets; the popular fetch uses
    /// PopularMarketsCount instead.
    /// </summary>
    private const int AllMarketsCount = 150;
    private const int PopularMarketsCount = 20;

    private readonly IAnalyticsService _analyticsService;
    private readonly IInitializeSearchAndBrowseMarketsAction _initializeSearchAndBrowseMarketsAction;
    private readonly IInitializeSearchAndBrowseMarketsAction _initializeSearchAndBrowsePopularMarketsAction;
    private readonly IInitializeSearchAndBrowseMarketsTagsAction _initializeSearchAndBrowseMarketsTagsAction;
    private readonly IInitializeTagsPopularityMarketsAction _initializeTagsPopularityMarketsAction;
    private readonly IPerformanceKPIService _performanceKpiService;
    private readonly IUserRepository _userRepository;

    private IMarketsSearchInnerParams _tagParameter;
    private IMarketsPopularityTypeViewModel _selectedCollectionItem;
    private MarketSearchTagsPO _tagsPO;
    private IMvxCommand _searchMarketsCommand;
    private IMarketsPopularityTypeViewModel _popularMarketsVM;
    private IMarketsPopularityTypeViewModel _allMarketsVM;
    private bool _isTabsSelectionVisible = true;

    /// <summary>
    /// The first two parameters share one type, so their order alone decides which instance fills
    /// PopularItems and which fills Items; swapping them at registration would swap the two lists.
    /// </summary>
    public MarketsSearchInnerTagViewModel(IInitializeSearchAndBrowseMarketsAction initializeSearchAndBrowsePopularMarketsAction,
                                          IInitializeSearchAndBrowseMarketsAction initializeSearchAndBrowseMarketsAction,
                                          IInitializeSearchAndBrowseMarketsTagsAction initializeSearchAndBrowseMarketsTagsAction,
                                          IInitializeTagsPopularityMarketsAction initializeTagsPopularityMarketsAction,
                                          IAnalyticsService analyticsService,
                                          IPerformanceKPIService performanceKpiService,
                                          IUserRepository userRepository)
    {
        _initializeSearchAndBrowsePopularMarketsAction = initializeSearchAndBrowsePopularMarketsAction;
        _initializeSearchAndBrowseMarketsAction = initializeSearchAndBrowseMarketsAction;
        _initializeSearchAndBrowseMarketsTagsAction = initializeSearchAndBrowseMarketsTagsAction;
        _initializeTagsPopularityMarketsAction = initializeTagsPopularityMarketsAction;
        _analyticsService = analyticsService;
        _performanceKpiService = performanceKpiService;
        _userRepository = userRepository;

        // PopularItems is the collection that FillPopularMarkets reads once this action has been
        // awaited.
        _initializeSearchAndBrowsePopularMarketsAction
            .AttachDataContext<IInitializeSearchAndBrowseMarketsAction, ICiObservableCollection<IPOBase>>(
                PopularItems);

        _initializeSearchAndBrowsePopularMarketsAction
            .AttachBusyHandlerType<IInitializeSearchAndBrowseMarketsAction, PopularMarketsBusyHandler>(
                PopularMarketsBusyHandler);

        _initializeSearchAndBrowseMarketsAction
            .AttachDataContext<IInitializeSearchAndBrowseMarketsAction, ICiObservableCollection<IPOBase>>(Items);

        _initializeSearchAndBrowseMarketsAction
            .AttachBusyHandlerType<IInitializeSearchAndBrowseMarketsAction, AllMarketsBusyHandler>(
                AllMarketsBusyHandler);

        // The tags and popularity actions get this view model as context, not a collection. The
        // tags action shares PopularMarketsBusyHandler, so tag loading and popular loading report
        // through the same busy handler.
        _initializeSearchAndBrowseMarketsTagsAction
            .AttachDataContext<IInitializeSearchAndBrowseMarketsTagsAction, MarketsSearchInnerTagViewModel>(this);
        _initializeSearchAndBrowseMarketsTagsAction
            .AttachBusyHandlerType<IInitializeSearchAndBrowseMarketsTagsAction, PopularMarketsBusyHandler>(
                PopularMarketsBusyHandler);
        _initializeTagsPopularityMarketsAction.AttachDataContext<IInitializeTagsPopularityMarketsAction,
            MarketsSearchInnerTagViewModel>(this);
    }

    /// <summary>
    /// FillAllMarkets copies only the IMarketPO entries into AllMarketsVM, so any other IPOBase
    /// entries stay only here.
    /// </summary>
    public ICiObservableCollection<IPOBase> Items { get; } = new CiObservableCollection<IPOBase>();

    /// <summary>
    ///     Contains popular markets for a concrete tag
    /// </summary>
    public ICiObservableCollection<IPOBase> PopularItems { get; } = new CiObservableCollection<IPOBase>();

    public ICiObservableCollection<IMarketsPopularityTypeViewModel> CollectionItems { get; } =
        new CiObservableCollection<IMarketsPopularityTypeViewModel>();

    /// <summary>
    /// The command is created once and reused. Its canExecute is !IsBusy, which is why
    /// InitializeViewModel raises a change for this property at the end.
    /// </summary>
    public IMvxCommand SearchMarketsCommand =>
        _searchMarketsCommand ?? (_searchMarketsCommand = new MvxCommand(()
            => NavigationService.Navigate<SearchMarketsViewModel>(), () => !IsBusy));

    public MarketSearchTagsPO TagsPO
    {
        get => _tagsPO;
        set
        {
            if (Equals(_tagsPO, value))
            {
                return;
            }

            // HasMoreTags depends on TagsPO, so it is raised alongside it. Only a value that
            // differs from the current one is marked expanded, after both notifications.
            _tagsPO = value;
            RaisePropertyChanged(nameof(HasMoreTags));
            RaisePropertyChanged(nameof(TagsPO));
            _tagsPO.TagsExpanded = true;
        }
    }

    public IMarketsPopularityTypeViewModel PopularMarketsVM
    {
        get => _popularMarketsVM;
        set
        {
            if (Equals(_popularMarketsVM, value))
            {
                return;
            }

            _popularMarketsVM = value;
            RaisePropertyChanged();
        }
    }

    public IMarketsPopularityTypeViewModel AllMarketsVM
    {
        get => _allMarketsVM;
        set
        {
            if (Equals(_allMarketsVM, value))
            {
                return;
            }

            _allMarketsVM = value;
            RaisePropertyChanged();
        }
    }

    public IMarketsPopularityTypeViewModel SelectedCollectionItem
    {
        get => _selectedCollectionItem;
        set
        {
            if (Equals(_selectedCollectionItem, value))
            {
                return;
            }

            // oldItem is not the previous item but a flag. It is true when nothing was selected
            // before this assignment, for example on the first selection after load, and it is
            // passed to SelectItem together with the new item.
            var oldItem = _selectedCollectionItem is null;
            _selectedCollectionItem = value;
            RaisePropertyChanged();
            this.SelectItem(_selectedCollectionItem, oldItem);
        }
    }

    public bool IsTabsSelectionVisible
    {
        get => _isTabsSelectionVisible;
        set
        {
            if (_isTabsSelectionVisible == value)
            {
                return;
            }

            SetProperty(ref _isTabsSelectionVisible, value);
        }
    }

    public AllMarketsBusyHandler AllMarketsBusyHandler { get; } = new AllMarketsBusyHandler();
    public PopularMarketsBusyHandler PopularMarketsBusyHandler { get; } = new PopularMarketsBusyHandler();

    /// <summary>
    /// False while TagsPO is null or has no MarketTags; the TagsPO setter raises this property
    /// whenever the object changes.
    /// </summary>
    public bool HasMoreTags =>
        TagsPO is not null && TagsPO.MarketTags.Any();

    /// <summary>
    /// InitializeViewModel and both fetch methods read _tagParameter.MarketTag, so Prepare must run
    /// first with a parameter that has a MarketTag.
    /// </summary>
    public override void Prepare(IMarketsSearchInnerParams parameter)
    {
        base.Prepare(parameter);
        _tagParameter = parameter;
        Title = parameter.MarketTag.Name;
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // The chart measurement is cancelled before the base teardown. Subscriptions are released
        // only when viewFinishing is true; otherwise the items stay subscribed.
        _performanceKpiService.CancelMeasureChart();
        base.ViewDestroy(viewFinishing);
        if (viewFinishing)
        {
            UnsubscribeMarkets();
        }
    }

    protected override IEnumerable<IMessageObserver> GetObservers()
    {
        foreach (var i in base.GetObservers())
        {
            yield return i;
        }

        // There is one observer per busy handler, matching the handlers attached to the actions in
        // the constructor. ShouldStopOnDisappearing is false, so they keep tracking the
        // fire-and-forget all-markets load after the view disappears.
        yield return new BusyOnLongRunningAsyncOperation(AllMarketsBusyHandler)
        {
            ShouldStopOnDisappearing = false
        };
        yield return new BusyOnLongRunningAsyncOperation(PopularMarketsBusyHandler)
        {
            ShouldStopOnDisappearing = false
        };
    }

    protected sealed override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();
        _performanceKpiService.StartMeasureMarketSearch();
        _analyticsService.TrackBrowseMarkets(_tagParameter.MarketTag.Name);
        // Tabs are shown unless the user has the IsObsatoTradingUser role; this flag also chooses
        // the fetch path below.
        IsTabsSelectionVisible = !_userRepository.GetUser().Roles.IsObsatoTradingUser;

        // Both actions are awaited in this order before any market fetch starts, so tags and
        // popularity data are in place first.
        await _initializeTagsPopularityMarketsAction.ExecuteGuarded();
        await _initializeSearchAndBrowseMarketsTagsAction.ExecuteGuarded(_tagParameter.MarketTag.MarketTagId);

        // For a trading user, tabs are hidden and only the 150 all-markets fetch is awaited, so
        // popular markets are never loaded. For any other user, the 20 popular markets are awaited
        // and the 150 are started without awaiting, so EndMeasureMarketSearch can record before
        // all markets arrive.
        if (!IsTabsSelectionVisible)
        {
            await FetchAndFillAllMarkets();
        }
        else
        {
            await FetchAndFillPopularMarkets();
            FetchAndFillAllMarkets().FireAndForget();
        }

        _performanceKpiService.EndMeasureMarketSearch();
        // Raising the change makes bindings query canExecute again now that loading has finished.
        RaisePropertyChanged(nameof(SearchMarketsCommand)).FireAndForget();
    }

    private async Task FetchAndFillPopularMarkets()
    {
        // The action takes a tuple of tag id and count, here (MarketTagId, 20).
        await _initializeSearchAndBrowsePopularMarketsAction.ExecuteGuarded((_tagParameter.MarketTag.MarketTagId,
            PopularMarketsCount));
        FillPopularMarkets();
    }

    private void FillPopularMarkets()
    {
        // The null-conditional means that if PopularMarketsVM has not been set yet, the fetched
        // markets remain only in PopularItems and nothing is copied.
        PopularMarketsVM?.Items.ReplaceWith(PopularItems.OfType<IMarketPO>()
                                                        .ToList());
    }

    private async Task FetchAndFillAllMarkets()
    {
        await _initializeSearchAndBrowseMarketsAction.ExecuteGuarded((_tagParameter.MarketTag.MarketTagId,
            AllMarketsCount));
        FillAllMarkets();
    }

    private void FillAllMarkets()
    {
        // Same pattern as FillPopularMarkets, but for all markets. If AllMarketsVM is null,
        // nothing is copied.
        AllMarketsVM?.Items.ReplaceWith(Items.OfType<IMarketPO>());
    }

    /// <summary>
    /// A snapshot list of the ISubscriber entries in each collection is taken before being passed
    /// to UnsubscribeItems. Both Items and PopularItems are handled, because each is filled by its
    /// own action.
    /// </summary>
    private void UnsubscribeMarkets()
    {
        if (Items is not null)
        {
            UnsubscribeItems(Items.OfType<ISubscriber>().ToList());
        }

        if (PopularItems is not null)
        {
            UnsubscribeItems(PopularItems.OfType<ISubscriber>().ToList());
        }
    }
}
