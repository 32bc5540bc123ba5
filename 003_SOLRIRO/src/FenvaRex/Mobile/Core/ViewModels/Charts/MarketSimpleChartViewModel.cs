/*
 * Drives the small market chart and keeps the simple and extended chart time frames and market
 * focus in step. IntervalChanged records the new interval through SetIntervalForSimpleChart and
 * SetIntervalForExtendedChart. Then, when the previous view is the extended page and the two
 * market ids differ, it swaps the simple and focused market ids and names.
 * SetIntervalForExtendedChart can in turn call RefreshExtendedChart. That method reloads the
 * extended chart for the focused market or for its earliest position or order, or falls back to
 * the simple market when there is none.
 */
using System;
using System.Linq;
using FenvaRex.Mobile.Core.Actions.Charts.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Prepare.Interfaces;
using FenvaRex.Mobile.Core.Commands.Charts.Indicators.Interfaces;
using FenvaRex.Mobile.Core.Commands.Charts.MovingAverages.Interfaces;
using FenvaRex.Mobile.Core.Contexts.Interfaces;
using FenvaRex.Mobile.Core.Converters.Formatters.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Errors;
using FenvaRex.Mobile.Core.Mappers.Abstractions;
using FenvaRex.Mobile.Core.Mappers.Interfaces;
using FenvaRex.Mobile.Core.Messages.Menu.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Navigation.Event.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.PresentationObjects.Filters.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Markets.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.MessageBox.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Errors.Handlers.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.Services.Notification.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.MovingAverages.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Bootstrapper.Interfaces;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Models.Charts;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Extensions;

namespace FenvaRex.Mobile.Core.ViewModels.Charts
{
    public class MarketSimpleChartViewModel : MarketChartViewModelBase, IMarketSimpleChartViewModel
    {
        private readonly IMarketSimpleChartPrepareAction _marketSimpleChartPrepareAction;
        private readonly IMarketChartService _marketChartService;
        private readonly IPrepareChartDataOnSimpleChartAction _prepareChartDataOnSimpleChartAction;

        public override ChartLoadingState ChartLoadingState
        {
            set
            {
                base.ChartLoadingState = value;
            }
        }

        public override ChartSize ChartSize
        {
            get
            {
                return ChartSize.Simple;
            }
        }

        public override IChartTransactionsSettings ChartTransactionsSettings
        {
            get
            {
                // Built anew from the factory's simple creator on every read.
                return ChartTransactionsSettingsFactory.CreateSimple()
                    .Invoke();
            }
        }

        protected override bool IsAbleToRefreshTransactionsOnChart
        {
            get
            {
                // Unlike the extended chart, transaction refresh here depends on whether the
                // simple chart has open positions or orders.
                return _marketTransactionsUpdateService.SimpleChartHasOpenPositionsOrOrders();
            }
        }

        protected override void IntervalChanged(string interval)
        {
            base.IntervalChanged(interval);
            // Both helpers receive the same interval object; the simple one runs first and updates
            // _lastSelectedTimeFrame, which the extended one also compares against.
            var intervalPO = new IntervalPO { IntervalKey = interval };
            SetIntervalForSimpleChart(intervalPO);
            SetIntervalForExtendedChart(intervalPO);
            IMarket market;
            switch (_navigationService.PreviousViewModelLocator.GetViewModelType()
                .Name)
            {
                // Example: simple id 5 and focused id 9 become simple 9 and focused 5, and the
                // names trade places the same way, with the focused name taken from the market
                // found for id 5.
                case nameof(ChartExtendedPage)
                    when _marketNavigationItemsManager.SimpleMarketId !=
                         _marketNavigationItemsManager.FocusedMarketId:
                    market = _instrumentService.FindMarket(_marketNavigationItemsManager.SimpleMarketId);
                    _marketNavigationItemsManager.SimpleMarketId = _marketNavigationItemsManager.FocusedMarketId;
                    // FocusedMarketId takes the found market's own id, so FindMarket must return a
                    // market for the old simple id.
                    _marketNavigationItemsManager.FocusedMarketId = market.MarketId;
                    _marketNavigationItemsManager.SimpleMarketName = _marketNavigationItemsManager.FocusedMarketName;
                    _marketNavigationItemsManager.FocusedMarketName = market.MarketShortCode;
                    break;
            }
        }

        private void SetIntervalForSimpleChart(
            IntervalPO intervalPO
        ) {
            TimeFrame timeFrame;
            bool isParsed = Enum.TryParse(intervalPO.IntervalKey, out timeFrame);
            // Nothing changes when the interval does not parse or matches the last stored time
            // frame; otherwise it becomes both the last time frame and the saved default.
            bool isUnchanged = !isParsed || _lastSelectedTimeFrame == timeFrame;
            if (!isUnchanged)
            {
                _lastSelectedTimeFrame = timeFrame;
                _credentialsService.CredentialsSettings.DefaultTimeFrame = timeFrame;
                _credentialsService.Save();
            }
        }

        private void SetIntervalForExtendedChart(
            IntervalPO intervalPO
        ) {
            TimeFrame timeFrame;
            bool isParsed = Enum.TryParse(intervalPO.IntervalKey, out timeFrame);
            // Same parse-and-compare as the simple helper, so an unparsed interval skips
            // everything below.
            bool isUnchanged = !isParsed || _lastSelectedTimeFrame == timeFrame;
            if (!isUnchanged)
            {
                // Example: default A, extended B and new interval C leave _lastSelectedTimeFrame
                // A, default B and extended C, so the previous extended choice becomes the
                // default.
                TimeFrame simpleChartTimeFrame = _credentialsService.CredentialsSettings.DefaultTimeFrame;
                _lastSelectedTimeFrame = simpleChartTimeFrame;
                TimeFrame previousExtendedChartTimeFrame = _credentialsService.CredentialsSettings.SelectedIntervalForExtendedChart;

                _credentialsService.CredentialsSettings.DefaultTimeFrame = previousExtendedChartTimeFrame;
                _credentialsService.CredentialsSettings.SelectedIntervalForExtendedChart = timeFrame;
                _credentialsService.Save();

                switch (_navigationService.PreviousViewModelLocator.GetViewModelType()
                    .Name)
                {
                    // The extended chart is refreshed only when coming from the extended page and
                    // the old default differed from the old extended choice.
                    case nameof(ChartExtendedPage) when simpleChartTimeFrame != previousExtendedChartTimeFrame:
                        simpleChartTimeFrame = _credentialsService.CredentialsSettings.DefaultTimeFrame;
                        RefreshExtendedChart();
                        break;
                }
            }
        }

        private void RefreshExtendedChart()
        {
            // check if we are still in extended chart mode
            bool isExtendedChartShown = _navigationService.CurrentViewModelLocator.GetViewModelType()
                .Name == nameof(ChartExtendedViewModel);
            if (isExtendedChartShown)
            {
                IMarket market;
                switch (_navigationService.PreviousViewModelLocator.GetViewModelType()
                    .Name)
                {
                    // A non-negative focused id is required before the menu path loads that market
                    // and publishes the chosen-market message.
                    case nameof(MenuPage) when _marketNavigationItemsManager.FocusedMarketId >= 0:
                        market = _instrumentService.FindMarket(_marketNavigationItemsManager.FocusedMarketId);
                        LoadExtendedChart(market);
                        RxBus.Publisher.Publish(
                            new ChartExtendedChosenMarketMenuMessage(market.MarketId, market.MarketShortCode));
                        break;
                    case nameof(ChartExtendedPage):
                        // The earliest position by execution time wins, otherwise the earliest
                        // order by creation time; `as` binds tighter than `??`, so the cast
                        // applies only to the order branch, and the fallback is taken only when
                        // MinBy yields null for positions.
                        IMarketRowPO marketRowPO =
                            _openPositionsPool.Where(position => position.MarketId == _marketNavigationItemsManager.FocusedMarketId)
                                .MinBy(position => position.ExecutionTime)
                            ??
                            _activeOrdersPool.Where(order => order.MarketId == _marketNavigationItemsManager.FocusedMarketId)
                                .MinBy(order => order.CreatedDateTime) as IMarketRowPO;
                        // whether has any open positions or orders
                        bool hasPositionsOrOrders = marketRowPO != null;
                        if (hasPositionsOrOrders)
                        {
                            // The chart is loaded for the market of the found row, which the
                            // filters above tie to the focused id.
                            market = _instrumentService.FindMarket(marketRowPO.MarketId);
                            LoadExtendedChart(market);
                            RxBus.Publisher.Publish(
                                new ChartExtendedTappedSimpleMarketChartMenuMessage(market.MarketId,
                                    market.MarketShortCode));
                        }
                        else
                        {
                            // With no positions or orders, focus moves back to the simple market's
                            // id and short code without loading a chart.
                            market = _instrumentService.FindMarket(_marketNavigationItemsManager.SimpleMarketId);
                            _marketNavigationItemsManager.FocusedMarketId =
                                _marketNavigationItemsManager.SimpleMarketId;
                            _marketNavigationItemsManager.FocusedMarketName = market.MarketShortCode;
                        }

                        break;
                }
            }
        }
    }
}
