/*
 * Backs the chart settings screen, whose sections hold style, indicator and moving average
 * choices. ViewStart builds the sections from the saved credentials settings. OnAttachEvents
 * refreshes them, then subscribes one handler per section plus a market-settings-saved handler.
 * OnDetachEvents removes those subscriptions and empties the sections. An attach counter shared by
 * the two event methods lets a detach that arrives while an attach is still awaiting its refreshes
 * stop that attach from subscribing afterwards.
 */
using System.Collections.Concurrent;
using System.Collections.Specialized;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Settings.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Contexts.Markets.Interfaces;
using FenvaRex.Mobile.Core.Models.TradingLogic.ExecuteOrder.RequestResult.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Prices.Abstractions;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Domain.Models.Charts;
using FenvaRex.Domain.Models.Charts.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Extensions;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings
{
    [Title("ChartSettings")]
    public partial class ChartSettingsViewModel : ViewModelBase<ChartSettingsViewModelParameter>
    {
        private readonly ICreateChartSettingsSectionsAction _createChartSettingsSectionsAction;
        private readonly IRefreshChartSettingsSectionsAction _refreshChartSettingsSectionsAction;
        private readonly IMarketChartService _marketChartService;
        /// <summary>
        /// Keeps the exact delegate attached to each section's subgroup collection so
        /// OnDetachEvents can unsubscribe that same instance; a newly built lambda would not match
        /// it.
        /// </summary>
        private readonly ConcurrentDictionary<IMenuSectionPO, NotifyCollectionChangedEventHandler> _handlers;
        /// <summary>
        /// Incremented by every attach and every detach; an attach only subscribes if the value is
        /// still the one it set before awaiting.
        /// </summary>
        private int _attachVersion;

        private readonly ICiObservableCollection<IMenuSectionPO> _chartSettingsSections;
        private readonly IMvxAsyncCommand _openTradingViewPageCommand;
        private readonly ICiInteraction<int> _refreshSectionInteraction = null;

        public ChartSettingsViewModel(
            IOpenTradingViewWebPageCommandBuilder openTradingViewWebPageCommandBuilder,
            ICreateChartSettingsSectionsAction createChartSettingsSectionsAction,
            IRefreshChartSettingsSectionsAction refreshChartSettingsSectionsAction,
            IMarketChartService marketChartService)
        {
        }
        
        public ICiObservableCollection<IMenuSectionPO> ChartSettingsSections
        {
            get
            {
                return _chartSettingsSections;
            }
        }

        public IMvxAsyncCommand OpenTradingViewPageCommand
        {
            get
            {
                return _openTradingViewPageCommand;
            }
        }

        public ICiInteraction<int> RefreshSectionInteraction
        {
            get
            {
                return _refreshSectionInteraction;
            }
        }

        public override void ViewStart()
        {
            // Style, indicators and moving averages are read from the same settings object and
            // handed to the create action in that order.
            var chartSettings = _credentialsService.CredentialsSettings;
            var selectedStyle = chartSettings.ChartStyle;
            var selectedIndicators = chartSettings.SelectedIndicators;
            var selectedMovingAverages = chartSettings.SelectedMovingAverages;

            _createChartSettingsSectionsAction.Execute(selectedStyle, selectedIndicators, selectedMovingAverages);
        }

        public override async void OnAttachEvents()
        {
            base.OnAttachEvents();

            // Example: attach sets the counter to 1, a detach during the awaits bumps it to 2, and
            // on resuming 1 != 2, so this attach returns without subscribing.
            var attachVersion = ++_attachVersion;

            await RefreshSection(MenuOptions.Style);
            await RefreshSection(MenuOptions.Indicators);
            await RefreshSection(MenuOptions.Movingaverages);

            if (attachVersion != _attachVersion)
            {
                return;
            }

            foreach (var section in _chartSettingsSections)
            {
                // The lambda captures this local, so each handler refreshes the section it was
                // registered on.
                IMenuSectionPO localMenuSection = section;
                NotifyCollectionChangedEventHandler handler = (sender, args) =>
                {
                    localMenuSection.RefreshSubsections();
                };
                // Assigning through the indexer replaces any handler already stored for the
                // section instead of throwing.
                _handlers[localMenuSection] = handler;
                localMenuSection.SubSectionGroups.CollectionChanged += handler;
            }

            _marketChartService.MarketSettingsSaved += OnMarketSettingsSaved;
        }

        public override void OnDetachEvents()
        {
            // Invalidates any attach that is still awaiting its section refreshes.
            _attachVersion++;
            foreach (IMenuSectionPO section in _chartSettingsSections)
            {
                // The indexer expects a handler to be recorded for every section currently in the
                // collection.
                NotifyCollectionChangedEventHandler handler = _handlers[section];
                section.SubSectionGroups.CollectionChanged -= handler;
                _handlers.TryRemove(section, out handler);
            }

            // After unsubscribing, both the sections and the handler table are emptied, leaving no
            // stored handlers.
            _chartSettingsSections.Clear();
            _handlers.Clear();

            _marketChartService.MarketSettingsSaved -= OnMarketSettingsSaved;
        }
    }
}
