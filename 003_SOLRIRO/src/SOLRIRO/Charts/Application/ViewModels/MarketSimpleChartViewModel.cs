/*
 * Compact chart screen model built on MarketChartViewModelBase, with the same base inputs as the
 * full-screen variant. A reload runs the base reload and then the simple prepare action for the
 * given market or the current one. When the chart reports a new interval, the matching IntervalPO
 * becomes this chart's current interval key. The same IntervalPO is also sent to the extended
 * chart through the scripts interactor, so both charts use that interval. Transactions are redrawn
 * only when loading succeeded.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using System.Timers;
using MvvmCross.Base;
using MvvmCross.Plugin.Messenger;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using SOLRIRO.Charts.Application.Actions.Closing.Interfaces;
using SOLRIRO.Charts.Application.Actions.Interfaces;
using SOLRIRO.Charts.Application.Commands;
using SOLRIRO.Charts.Application.Extensions;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Application.Services;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;

namespace SOLRIRO.Charts.Application.ViewModels;

public class MarketSimpleChartViewModel : MarketChartViewModelBase,IMarketSimpleChartViewModel
{
   
    private readonly IMarketSimpleChartPrepareAction _marketSimpleChartPrepareAction;
    /// <summary>
    /// Used to ask for an extended chart refresh for the current market.
    /// </summary>
    private readonly IMarketChartService _marketChartService;

    public MarketSimpleChartViewModel(IAddOrdersAndPositionsOnChartAction addOrdersAndPositionsOnChartAction,
        IMarketSimpleChartPrepareAction marketSimpleChartPrepareAction,
        IChartTransactionsSettingsFactory chartTransactionsSettingsFactory,
        IMarketChartSetIntervalCommandBuilder marketChartSetIntervalCommandBuilder,
        ICloseChartTradeAction closeChartTradeAction,
        ICloseChartPositionAction closeChartPositionAction,
        ICloseChartOrderAction closeChartOrderAction,
        IMarketChartService marketChartService,
        IChartsScriptsInteractor chartsScriptsInteractor,
        IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher, 
        IUpdateChartParameterStateAction updateChartParameterStateAction, 
        IMvxMessenger messenger,
        IExtendedMvxNavigationService navigationService,
        IScheduler scheduler = null) : base(addOrdersAndPositionsOnChartAction, chartTransactionsSettingsFactory, marketChartSetIntervalCommandBuilder, closeChartTradeAction, closeChartPositionAction, closeChartOrderAction, chartsScriptsInteractor, mainThreadAsyncDispatcher, updateChartParameterStateAction, messenger, navigationService, scheduler)
    {
        _marketSimpleChartPrepareAction = marketSimpleChartPrepareAction;
        _marketChartService = marketChartService;
      
        // The return value of AttachDataContext is not kept; the field keeps the instance as it
        // was injected.
        _marketSimpleChartPrepareAction.AttachDataContext(this);
    }

    /// <summary>
    /// Passes the base loading state through unchanged.
    /// </summary>
    public override ChartLoadingState ChartLoadingState => base.ChartLoadingState;

    public override ChartSize ChartSize => ChartSize.Simple;

    public override IChartTransactionsSettings ChartTransactionsSettings => 
        ChartTransactionsSettingsFactory.GetForSimpleChart(ShouldShowTakeProfitAndStopLossForPositions, ShouldShowTakeProfitAndStopLossForOrders);

    protected override bool IsAbleToRefreshTransactionsOnChart => ChartLoadingState == ChartLoadingState.Ok;

    public override async Task TryReloadChart(IMarket market)
    {
        await base.TryReloadChart(market);
        
        // A null argument falls back to the market already shown.
        var marketForChart = market ?? Market;

        await _marketSimpleChartPrepareAction.ExecuteGuarded(marketForChart);
    }

    protected override void IntervalChanged(string interval)
    {
        base.IntervalChanged(interval);
        
        var timeFrame = interval.GetTimeFrame();

        // Same TimeFrame lookup as the full-screen chart; if no entry matches, the result is null
        // and both setters receive null.
        var intervalPO = Intervals.FirstOrDefault(x => x.TimeFrame == timeFrame);

        // The simple chart's key is set first, then the extended chart is sent the same interval.
        SetIntervalForSimpleChart(intervalPO);
        SetIntervalForExtendedChart(intervalPO);
    }

    private void SetIntervalForSimpleChart(IntervalPO intervalPO)
    {
        CurrentChartIntervalKey = intervalPO;
    }

    private void SetIntervalForExtendedChart(IntervalPO intervalPO)
    {
        ChartsScriptsInteractor.SetIntervalForExtendedChart(intervalPO);
    }

    private void RefreshExtendedChart()
    {
        // Refreshes the extended chart for the current Market, using the delay defined on
        // MarketChartService.
        _marketChartService.RefreshExtendedChart(Market, MarketChartService.ExtendedChartRefreshDelay);
    }
}
