/*
 * Screen model for the chart settings list. Initialization builds the menu sections. Each attach
 * refreshes them and subscribes to every section's item collection, and each detach removes those
 * subscriptions. When a section's items change, the view is asked through
 * RefreshSectionInteraction to redraw that section by its index. _attachVersion lets a detach or a
 * newer attach that happens during the awaited refresh cancel the older attach before it
 * subscribes. ViewStart also asks the market chart service to refresh the chart passed in the
 * navigation parameter.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Threading.Tasks;
using MvvmCross.Commands;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Charts.Application.Actions.Settings.Interfaces;
using SOLRIRO.Charts.Application.Commands.Interfaces;
using SOLRIRO.Charts.Application.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;

namespace SOLRIRO.Charts.Application.ViewModels.ChartSettings;

[TitleAttribute("ChartSettings")]
public  class ChartSettingsViewModel : ViewModelBase<ChartSettingsViewModelParameter>
{
    private readonly ICreateChartSettingsSectionsAction _createChartSettingsSectionsAction;
    private readonly IRefreshChartSettingsSectionsAction _refreshChartSettingsSectionsAction;
    private readonly IMarketChartService _marketChartService;
    /// <summary>
    /// Keeps the exact delegate added to each section so the same instance can be removed on
    /// detach; a newly created lambda would not match and would not unsubscribe.
    /// </summary>
    private readonly ConcurrentDictionary<IMenuSectionPO, NotifyCollectionChangedEventHandler> _handlers;
    /// <summary>
    /// Counter raised by every attach and every detach; an attach acts only if it is still the
    /// latest change when its refresh finishes.
    /// </summary>
    private int _attachVersion;

    public ChartSettingsViewModel(IOpenTradingViewWebPageCommandBuilder openTradingViewWebPageCommandBuilder,
        ICreateChartSettingsSectionsAction createChartSettingsSectionsAction,
        IRefreshChartSettingsSectionsAction refreshChartSettingsSectionsAction,
        IMarketChartService marketChartService)
    {
        _handlers = new ConcurrentDictionary<IMenuSectionPO, NotifyCollectionChangedEventHandler>();

        _createChartSettingsSectionsAction = createChartSettingsSectionsAction;
        _refreshChartSettingsSectionsAction = refreshChartSettingsSectionsAction;
        _marketChartService = marketChartService;

        OpenTradingViewPageCommand = openTradingViewWebPageCommandBuilder.AttachBusyHandlerType(this).BuildCommand();

        ChartSettingsSections = new CiObservableCollection<IMenuSectionPO>();
        RefreshSectionInteraction = new CiInteraction<int>();
    }

    public ICiObservableCollection<IMenuSectionPO> ChartSettingsSections { get; }

    public IMvxAsyncCommand OpenTradingViewPageCommand { get; }

    public ICiInteraction<int> RefreshSectionInteraction { get; }

    public override void ViewStart()
    {
        base.ViewStart();
        
        // With no navigation parameter, null is passed on to RefreshCharts.
        _marketChartService.RefreshCharts(NavigationParameter?.ChartForRefresh);
    }

    public override async void OnAttachEvents()
    {
        base.OnAttachEvents();

        var attachVersion = ++_attachVersion;

        await _refreshChartSettingsSectionsAction.ExecuteGuarded(ChartSettingsSections);

        // Example: attach sets the counter to 1, a detach during the await raises it to 2, so 1 !=
        // 2 and this attach returns without adding handlers that nothing would remove.
        if (attachVersion != _attachVersion)
        {
            return;
        }

        foreach (var menuSection in ChartSettingsSections)
        {
            var onMenuItemsChanged = CreateMenuItemsOnCollectionChangedHandler(menuSection);
            // The indexer overwrites an earlier handler for the same section instead of throwing
            // on a duplicate key.
            _handlers[menuSection] = onMenuItemsChanged;
            menuSection.MenuItems.CollectionChanged += onMenuItemsChanged;
        }
    }

    public override void OnDetachEvents()
    {
        // Invalidates any attach still awaiting its refresh, even though its handlers are not yet
        // in the dictionary.
        _attachVersion++;
        foreach (var menuSection in ChartSettingsSections)
        {
            if (_handlers.TryGetValue(menuSection, out var onMenuItemsChanged))
            {
                menuSection.MenuItems.CollectionChanged -= onMenuItemsChanged;
            }
        }

        // Emptied so the next attach starts from no stored handlers.
        _handlers.Clear();

        base.OnDetachEvents();
    }

    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();

        var menuSections = await _createChartSettingsSectionsAction.ExecuteGuarded();

        // Replaces the whole contents in one call rather than adding items one by one.
        ChartSettingsSections.ReplaceWith(menuSections);
    }

    private NotifyCollectionChangedEventHandler CreateMenuItemsOnCollectionChangedHandler(IMenuSectionPO localMenuSection)
    {
        return (_, _) =>
        {
            // IndexOf runs when the event fires, so the index follows the section's current
            // position, and it is -1 if the section has been removed from the collection.
            RefreshSectionInteraction?.Raise(ChartSettingsSections.IndexOf(localMenuSection));
        };
    }
}
