/*
 * Lets the user pick one knockout level from a list and hands the choice back to the screen that
 * opened it. Prepare seeds the current selection and the list from the navigation parameters, then
 * InitializeViewModel loads the market by id and runs the list-initialisation action. Rows report
 * taps through KnockoutLevelClickedCommand, and the SelectedKnockoutLevel setter keeps each item's
 * IsSelected flag in step with the choice. DoneCommand closes the screen with the chosen level.
 * Closing any other way sends null to the caller's OnResult callback.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Mobile.Core.ViewModels.Trade;

public class KnockoutLevelsViewModel : ResultViewModelBase<IKnockoutLevelsViewModelParams, IKnockoutLevelsViewModelResult>,
    IKnockoutLevelsViewModel,
    IKnockoutLevelsListHolder
{
    private readonly IMarketsRepository _marketsRepository;
    private readonly IInitializeKnockoutLevelsListAction _initializeKnockoutLevelsListAction;
    private IKnockoutLevelPO _selectedKnockoutLevel;
    private ICiObservableCollection<IKnockoutLevelPO> _knockoutLevels;
    private bool _isLoadingMoreItems;
    private IMarket _market;

    public KnockoutLevelsViewModel(IInitializeKnockoutLevelsListAction initializeKnockoutLevelsListAction,
        ILoadNextKnockoutLevelsCommandBuilder loadNextKnockoutLevelsCommandBuilder,
        IMarketsRepository marketsRepository)
    {
        _marketsRepository = marketsRepository;
        // The action is bound to this view model so it can work on this instance's list, and the
        // result is cast back because AttachDataContext returns a wider type.
        _initializeKnockoutLevelsListAction = (IInitializeKnockoutLevelsListAction)initializeKnockoutLevelsListAction.AttachDataContext(this);

        KnockoutLevelClickedCommand = new MvxCommand<IKnockoutLevelPO>((knockoutLevelPo) =>
        {
            SelectedKnockoutLevel = knockoutLevelPo;
        });

        // Closes with whatever is selected at that moment, which may be null if nothing was ever
        // picked.
        DoneCommand = new MvxAsyncCommand(() =>
        {
            NavigationService.Close(this, new KnockoutLevelsViewModelResult(SelectedKnockoutLevel));
            return Task.CompletedTask;
        });

        // Paging is tagged as user-driven and bound to this view model, which exposes the list and
        // the IsLoadingMoreItems flag.
        LoadMoreItemsCommand = loadNextKnockoutLevelsCommandBuilder.AttachDataContext(this)
                                                                   .AttachActionSource(ActionSource.UserActionSource)
                                                                   .BuildCommand();
    }

    public ICiObservableCollection<IKnockoutLevelPO> KnockoutLevels
    {
        get { return _knockoutLevels; }
        set
        {
            // Assigning the same collection instance raises no change notification.
            if (Equals(_knockoutLevels, value))
            {
                return;
            }

            _knockoutLevels = value;
            RaisePropertyChanged(() => KnockoutLevels);
        }
    }

    public IMvxAsyncCommand LoadMoreItemsCommand { get; }
    public IMvxCommand KnockoutLevelClickedCommand { get; }
    public IMvxAsyncCommand DoneCommand { get; }

    public bool IsLoadingMoreItems
    {
        get { return _isLoadingMoreItems; }
        set
        {
            if (_isLoadingMoreItems == value)
            {
                return;
            }

            _isLoadingMoreItems = value;
            RaisePropertyChanged(() => IsLoadingMoreItems);
        }
    }
    
    public IMarket Market
    {
        get { return _market; }
        set
        {
            if (Equals(_market, value))
            {
                return;
            }

            _market = value;
            RaisePropertyChanged(() => Market);
        }
    }

    public IKnockoutLevelPO SelectedKnockoutLevel
    {
        get { return _selectedKnockoutLevel; }
        set
        {
            // Re-selecting the current item, or null when nothing is selected, returns before any
            // flag is touched.
            if (Equals(_selectedKnockoutLevel, value))
            {
                return;
            }

            // The old item is cleared before the new one is marked, so at most one item held here
            // shows as selected. For example, moving from A to B sets A.IsSelected to false and
            // B.IsSelected to true, and assigning null just clears A.
            if (_selectedKnockoutLevel != null)
            {
                _selectedKnockoutLevel.IsSelected = false;
            }

            if (value != null)
            {
                value.IsSelected = true;
            }

            _selectedKnockoutLevel = value;
            RaisePropertyChanged(() => SelectedKnockoutLevel);
        }
    }

    public override void Prepare(IKnockoutLevelsViewModelParams parameter)
    {
        base.Prepare(parameter);

        // Setting the selection through the property marks the incoming item as selected before
        // the list is built. A null list from the caller becomes an empty collection rather than a
        // null one.
        SelectedKnockoutLevel = parameter.SelectedKnockoutLevel;
        KnockoutLevels = new CiObservableCollection<IKnockoutLevelPO>(parameter.KnockoutLevels ?? new System.Collections.Generic.List<IKnockoutLevelPO>());
    }

    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();

        // Needs NavigationParameter, which is set in Prepare, and MvvmCross runs Prepare before
        // initialisation. The market is stored before the list action runs.
        var market = await _marketsRepository.GetMarketById(NavigationParameter.MarketId);
        Market = market;

        await _initializeKnockoutLevelsListAction.ExecuteGuarded();
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // Only a finishing view reports back, and it reports null. The chosen level travels only
        // through the result passed when DoneCommand closes the screen.
        if (viewFinishing)
        {
            NavigationParameter?.OnResult?.Invoke(null);
        }

        base.ViewDestroy(viewFinishing);
    }
}
