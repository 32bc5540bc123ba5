/*
 * Builds the chart settings menu as four sections in a fixed order: default settings, full-screen
 * chart switches, simple chart switches and an empty section. The default items open option pages
 * and read their displayed value from local storage each time it is requested. Each switch starts
 * from its IChartsStorage value and writes changes back through its callback. For users who are
 * neither cash-equity nor MT5, each switch section also gets a secondary net-positions switch. A
 * PropertyChanged handler keeps that switch in the list only while the show-positions switch is
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Common.Menu;
using FenvaRex.Mobile.Core.Extensions.EnumExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Menu;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using SOLRIRO.Charts.Application.Actions.Settings.Interfaces;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.Charts.Application.ViewModels.ChartSettings;

namespace SOLRIRO.Charts.Application.Actions.Settings;

public class CreateChartSettingsSectionsAction : GuardedResultAction<IList<IMenuSectionPO>>, ICreateChartSettingsSectionsAction
{
    /// <summary>
    /// Index 1 puts the net-positions switch directly below show-positions, which sits at index 0,
    /// and ahead of show-orders.
    /// </summary>
    private const int ShowNetPositionsIndex = 1;
    private readonly IMvxNavigationService _navigationService;
    private readonly ILocalStorageService _localStorageService;
    private readonly IUserRepository _userRepository;
    private readonly IChartsStorage _chartsStorage;

    public CreateChartSettingsSectionsAction(IMvxNavigationService navigationService,
        ILocalStorageService localStorageService,
        IUserRepository userRepository,
        IChartsStorage chartsStorage)
    {
        _navigationService = navigationService;
        _localStorageService = localStorageService;
        _userRepository = userRepository;
        _chartsStorage = chartsStorage;
    }

    private static string DefaultSettingsKey => "ChartSettingsViewModelSectionsDefaultSettings";
    private static string SectionsSimpleChartOptionsKey => "ChartSettingsViewModelSectionsSimpleChartOptions";
    private static string FullScreenChartOptionsKey => "ChartSettingsViewModelSectionsFullScreenChartOptions";

    protected override Task<IList<IMenuSectionPO>> Execute(CancellationToken cancellationToken = default)
    {
        // Task.FromResult wraps the list because building the sections is synchronous.
        return Task.FromResult<IList<IMenuSectionPO>>(new List<IMenuSectionPO>
        {
            CreateDefaultSettingsSection(),
            CreateFullScreenChartOptionsSection(),
            CreateSimpleChartSection(),
            CreateEmptySection()
        });
    }

    private MenuSectionPO CreateDefaultSettingsSection()
    {
        return new MenuSectionPO(CreateDefaultSettingsItems(), DefaultSettingsKey);
    }

    private MenuSectionPO CreateFullScreenChartOptionsSection()
    {
        return new MenuSectionPO(CreateFullScreenChartOptionsItems(), FullScreenChartOptionsKey);
    }

    private MenuSectionPO CreateSimpleChartSection()
    {
        return new MenuSectionPO(CreateSimpleChartItems(), SectionsSimpleChartOptionsKey);
    }

    private ICiObservableCollection<IMenuItemPOBase> CreateDefaultSettingsItems()
    {
        // CurrentValueFunc reads storage each time it is called, so a refresh shows values changed
        // on the option pages.
        var changeChartType = new NavigationMenuItem<ChartTypeOptionsViewModel>(_navigationService)
        {
            Text = "ChartSettingsViewModelSectionsChangeChart",
            CurrentValueFunc = () => _localStorageService.ChartTypeSetting.GetTranslation()
        };
        var chartFrame = new NavigationMenuItem<TimeFrameOptionsViewModel>(_navigationService)
        {
            Text = "ChartSettingsViewModelSectionsTimeFrame",
            CurrentValueFunc = () => _localStorageService.TimeFrameSetting.GetTranslation()
        };
        var chartPriceType = new NavigationMenuItem<PriceTypeOptionsViewModel>(_navigationService)
        {
            Text = "ChartSettingsViewModelSectionsPriceType",
            CurrentValueFunc = () => _localStorageService.PriceTypeSetting.GetTranslation()
        };
        return new CiObservableCollection<IMenuItemPOBase>
        {
            changeChartType,
            chartFrame,
            chartPriceType
        };
    }

    private ICiObservableCollection<IMenuItemPOBase> CreateFullScreenChartOptionsItems()
    {
        // The switch starts from the stored flag, and the callback writes each new value back to
        // the same storage property.
        var fullScreenShowPositions = new MenuSwitchSettingItemPO(_chartsStorage.FullScreenChartShowPositions, "ChartSettingsViewModelSettingsFullScreenShowPositions",
            val => { _chartsStorage.FullScreenChartShowPositions = val; });

        var fullScreenShowOrders = new MenuSwitchSettingItemPO(_chartsStorage.FullScreenChartShowOrders, "ChartSettingsViewModelSettingsFullScreenShowOrders",
            val => { _chartsStorage.FullScreenChartShowOrders = val; });

        var items = new CiObservableCollection<IMenuItemPOBase>
        {
            fullScreenShowPositions,
            fullScreenShowOrders
        };

        // Cash-equity and MT5 users get only the two switches. For them no net-positions switch is
        // created and no handler is attached.
        if (_userRepository.IsCashEquityUserLoggedIn() || _userRepository.IsMT5UserLoggedIn())
        {
            return items;
        }

        var fullScreenShowNetPositions = new MenuSwitchSettingItemPO(_chartsStorage.FullScreenChartShowNetPositions, "ChartSettingsViewModelSettingsFullScreenShowNetPositions",
            val => { _chartsStorage.FullScreenChartShowNetPositions = val; })
        {
            IsSecondaryOption = true
        };

        // Insertion here only mirrors the current stored state. Later changes are handled by the
        // handler attached below.
        if (_chartsStorage.FullScreenChartShowPositions)
        {
            items.Insert(ShowNetPositionsIndex, fullScreenShowNetPositions);
        }

        // The handler captures this exact list and switch, so it changes only this section's
        // items.
        fullScreenShowPositions.PropertyChanged += ShowPositionsOnPropertyChanged(items, fullScreenShowNetPositions);

        return items;
    }

    private ICiObservableCollection<IMenuItemPOBase> CreateSimpleChartItems()
    {
        var simpleShowPositions = new MenuSwitchSettingItemPO(_chartsStorage.SimpleChartShowPositions, "ChartSettingsViewModelSettingsSimpleShowPositions",
            val => { _chartsStorage.SimpleChartShowPositions = val; });

        var simpleShowOrders = new MenuSwitchSettingItemPO(_chartsStorage.SimpleChartShowOrders, "ChartSettingsViewModelSettingsSimpleShowOrders",
            val => { _chartsStorage.SimpleChartShowOrders = val; });

        var items = new CiObservableCollection<IMenuItemPOBase>
        {
            simpleShowPositions,
            simpleShowOrders
        };

        // Same user check as the full-screen section: these users get only positions and orders.
        if (_userRepository.IsCashEquityUserLoggedIn() || _userRepository.IsMT5UserLoggedIn())
        {
            return items;
        }

        var simpleShowNetPositions = new MenuSwitchSettingItemPO(_chartsStorage.SimpleChartShowNetPositions, "ChartSettingsViewModelSettingsSimpleShowNetPositions",
            val => { _chartsStorage.SimpleChartShowNetPositions = val; })
        {
            IsSecondaryOption = true
        };

        if (_chartsStorage.SimpleChartShowPositions)
        {
            // Example: with positions on, the list becomes [show positions, net positions, show
            // orders].
            items.Insert(ShowNetPositionsIndex, simpleShowNetPositions);
        }

        simpleShowPositions.PropertyChanged += ShowPositionsOnPropertyChanged(items, simpleShowNetPositions);

        return items;
    }

    private static IMenuSectionPO CreateEmptySection()
    {
        return MenuSectionPO.Empty;
    }

    /// <summary>
    /// Ignores senders that are not MenuSwitchItemPO and any property other than IsOn. The Contains
    /// checks keep repeated notifications from adding a duplicate or removing an item that is
    /// absent. Example: [positions, net, orders] with IsOn set to false becomes [positions,
    /// orders]. Setting it back to true inserts net at index 1 again.
    /// </summary>
    private static PropertyChangedEventHandler ShowPositionsOnPropertyChanged(IList<IMenuItemPOBase> items, IMenuItemPOBase showNetPositions)
    {
        return (sender, args) =>
        {
            if (sender is not MenuSwitchItemPO item || args.PropertyName != nameof(item.IsOn))
            {
                return;
            }

            if (item.IsOn && !items.Contains(showNetPositions))
            {
                items.Insert(ShowNetPositionsIndex, showNetPositions);
            }
            else if (!item.IsOn && items.Contains(showNetPositions))
            {
                items.Remove(showNetPositions);
            }
        };
    }
}
