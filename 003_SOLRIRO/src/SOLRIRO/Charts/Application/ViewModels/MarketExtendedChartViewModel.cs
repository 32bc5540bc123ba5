/*
 * Full-screen chart screen model built on MarketChartViewModelBase. A reload runs the base reload
 * and then the extended prepare action for the given or current market. ChartLoadedTaskSource
 * completes when the chart reports it has loaded. Layout changes from the chart's JavaScript
 * ("saveChartSettings") go to the layout update action. A periodic timer, together with detach and
 * backgrounding, sends UpdatedChartSettings to the chart settings service whenever it differs from
 * OriginalChartSettings. The timer runs from attach or foregrounding until detach, Clear or
 * backgrounding.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using MvvmCross.Base;
using System.Reactive.Concurrency;
using MvvmCross.Plugin.Messenger;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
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
using SOLRIRO.Charts.Application.Actions.Settings.Interfaces;
using SOLRIRO.Charts.Application.Commands;
using SOLRIRO.Charts.Application.Extensions;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.ViewModels;

public class MarketExtendedChartViewModel : MarketChartViewModelBase,IMarketExtendedChartViewModel
{
    private static NLog.Logger AnotarLogger = NLog.LogManager.GetLogger("SOLRIRO.Charts.Application.ViewModels.MarketExtendedChartViewModel");

    private readonly IProcessChartLayoutUpdateAction _processChartLayoutUpdateAction;
    private readonly IMarketExtendedChartPrepareAction _marketExtendedChartPrepareAction;
    private readonly IPerformanceKPIService _performanceKpiService;
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    private readonly ITimeSpanChartSettingsUpdateInterval _timeSpanChartSettingsUpdateInterval;
    private readonly IChartSettingsService _chartSettingsService;
    private readonly ITaskFactory _taskFactory;
    /// <summary>
    /// Null whenever no timer is running; the create and clear methods use this to avoid making or
    /// disposing a timer twice.
    /// </summary>
    private SOLRIRO.Shared.Abstractions.Timers.ITimerWrapper _updateOptimizedChartSettingsTimer;

    public MarketExtendedChartViewModel(IAddOrdersAndPositionsOnChartAction addOrdersAndPositionsOnChartAction,
        IMarketExtendedChartPrepareAction marketExtendedChartPrepareAction,
        IProcessChartLayoutUpdateAction processChartLayoutUpdateAction,
        IChartTransactionsSettingsFactory chartTransactionsSettingsFactory,
        IMarketChartSetIntervalCommandBuilder marketChartSetIntervalCommandBuilder,
        IPerformanceKPIService performanceKpiService,
        ICloseChartTradeAction closeChartTradeAction,
        ICloseChartPositionAction closeChartPositionAction,
        ICloseChartOrderAction closeChartOrderAction,
        ITimeSpanChartSettingsUpdateInterval timeSpanChartSettingsUpdateInterval,
        IChartsScriptsInteractor chartsScriptsInteractor,
        IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher, 
        IUpdateChartParameterStateAction updateChartParameterStateAction, 
        IMvxMessenger messenger,
        ITimerWrapperFactory timerWrapperFactory, 
        IExtendedMvxNavigationService navigationService,
        IChartSettingsService chartSettingsService, 
        ITaskFactory taskFactory,
        IScheduler scheduler = null) : base(addOrdersAndPositionsOnChartAction, chartTransactionsSettingsFactory, marketChartSetIntervalCommandBuilder, closeChartTradeAction, closeChartPositionAction, closeChartOrderAction, chartsScriptsInteractor, mainThreadAsyncDispatcher, updateChartParameterStateAction, messenger, navigationService, scheduler)
    {
        // Stores the value returned by AttachDataContext, so later calls use the action bound to
        // this view model.
        _processChartLayoutUpdateAction = processChartLayoutUpdateAction.AttachDataContext(this);
        _marketExtendedChartPrepareAction = marketExtendedChartPrepareAction.AttachDataContext(this);
        _performanceKpiService = performanceKpiService;
        _timeSpanChartSettingsUpdateInterval = timeSpanChartSettingsUpdateInterval;
        _timerWrapperFactory = timerWrapperFactory;
        _chartSettingsService = chartSettingsService;
        _taskFactory = taskFactory;

        // Created once per view model instance, so awaiting code sees only the first load.
        ChartLoadedTaskSource = new TaskCompletionSource<bool>();
    }

    public TaskCompletionSource<bool> ChartLoadedTaskSource { get; }

    public override bool IsPickerVisible => false;

    public override ChartSize ChartSize => ChartSize.Full;

    public override IChartTransactionsSettings ChartTransactionsSettings => 
        ChartTransactionsSettingsFactory.GetForFullScreenChart(ShouldShowTakeProfitAndStopLossForPositions, ShouldShowTakeProfitAndStopLossForOrders);

    /// <summary>
    /// Transactions are redrawn only once the chart has loaded successfully.
    /// </summary>
    protected override bool IsAbleToRefreshTransactionsOnChart => ChartLoadingState == ChartLoadingState.Ok;

    public  override async Task TryReloadChart(IMarket market)
    {
        await base.TryReloadChart(market);
        
        // A null argument falls back to the market already shown.
        var marketForChart = market ?? Market;
        
        await _marketExtendedChartPrepareAction.ExecuteGuarded(marketForChart);
    }

    public override void OnAttached()
    {
        base.OnAttached();
        InitializeSaveChartSettingsTimer();
    }
    
    public override void OnDetached()
    {
        base.OnDetached();
        
        // Stops the timer first and then flushes once, so an edit made since the last tick is
        // still saved on leaving.
        DetachEvents();
        
        UpdateOptimizedChartSettings();
    }
    
    /// <summary>
    /// Stops the timer and observers, but skips the final flush that OnDetached performs.
    /// </summary>
    public override void Clear()
    {
        DetachEvents();
        
        StopObservers();
    }

    private void DetachEvents()
    {
        ClearUpdateOptimizedChartSettingsTimer();
    }
  
    public override Task ApplicationStateChanged(ApplicationState state)
    {
        // Flushes before stopping the timer so pending changes are saved as the app goes to the
        // background; other states leave the timer untouched.
        if (state == ApplicationState.Background)
        {
            UpdateOptimizedChartSettings();
            
            ClearUpdateOptimizedChartSettingsTimer();
        }
        else if (state == ApplicationState.Foreground)
        {
            // Does nothing if a timer already exists.
            InitializeSaveChartSettingsTimer();
        }
        
        return Task.CompletedTask;
    }
    
    protected override void InitializeJavaScriptEventHandlers()
    {
        // Adds the handler only before JavaScript interaction is set up, and ahead of the base
        // handler registration.
        if (!ChartJavaScriptInteractionInitialized)
        {
            JavaScriptEventHandlers["saveChartSettings"] = StyleChanged;
        }

        base.InitializeJavaScriptEventHandlers();
    }

    protected override Task OnChartLoaded()
    {
        // TrySetResult does not throw on later loads, unlike SetResult.
        ChartLoadedTaskSource?.TrySetResult(true);

        _performanceKpiService.EndMeasureChart();

        return base.OnChartLoaded();
    }

    protected override void IntervalChanged(string interval)
    {
        base.IntervalChanged(interval);
        
        // Maps the interval string to a TimeFrame and takes the first Intervals entry with it. If
        // none matches, CurrentChartIntervalKey becomes null and that null is still passed to the
        // interactor.
        var timeFrame = interval.GetTimeFrame();

        CurrentChartIntervalKey = Intervals.FirstOrDefault(x => x.TimeFrame == timeFrame);

        ChartsScriptsInteractor.SetIntervalForSimpleChart(CurrentChartIntervalKey);
    }

    private void StyleChanged(string chartSettings)
    {
        // Not awaited, so the JavaScript callback returns at once.
        _processChartLayoutUpdateAction.ExecuteGuarded(chartSettings).FireAndForget();
    }
  
    private void InitializeSaveChartSettingsTimer()
    {
        if (_updateOptimizedChartSettingsTimer != null)
        {
            return;
        }

        _updateOptimizedChartSettingsTimer =
            _timerWrapperFactory.Create(_timeSpanChartSettingsUpdateInterval.Value.TotalMilliseconds);
        _updateOptimizedChartSettingsTimer.Elapsed += UpdateOptimizedChartSettings;
        _updateOptimizedChartSettingsTimer.Start();
    }

    private void UpdateOptimizedChartSettings(object sender, ElapsedEventArgs e)
    {
        UpdateOptimizedChartSettings();
    }

    private void UpdateOptimizedChartSettings()
    {
        // Example: with Original "A" and Updated "A" this returns. With Updated "B" a save starts
        // and Original becomes "B", so later ticks skip until the settings change again.
        if (string.IsNullOrEmpty(UpdatedChartSettings) || UpdatedChartSettings.Equals(OriginalChartSettings))
        {
            return;
        }

        _taskFactory.CreateAndRun(SaveChartSettings).FireAndForget();

        // Set as soon as the save is started, not when it completes, so a failed save is not
        // repeated unless the settings change again.
        OriginalChartSettings = UpdatedChartSettings;

        Task SaveChartSettings()
        {
            try
            {
                // UpdatedChartSettings is read when the task runs, which can be later than the
                // comparison above; Market.Id is cast to int.
                return _chartSettingsService.SaveChartSettingsByMarketId((int)Market.Id, UpdatedChartSettings);
            }
            catch (Exception e)
            {
                // Only exceptions thrown while starting the call are caught here; they are logged
                // at debug level and a completed task is returned, so FireAndForget sees no
                // failure from them.
                AnotarLogger.DebugException(
                    "Method: 'Void UpdateOptimizedChartSettings(Object, ElapsedEventArgs)'. Line: ~215. " +
                    e.Message, e);

                return Task.CompletedTask;
            }
        }
    }
    
    private void ClearUpdateOptimizedChartSettingsTimer()
    {
        if (_updateOptimizedChartSettingsTimer is null)
        {
            return;
        }

        // Unsubscribes, stops and disposes, then nulls the field so a later
        // InitializeSaveChartSettingsTimer creates a fresh timer.
        _updateOptimizedChartSettingsTimer.Elapsed -= UpdateOptimizedChartSettings;
        _updateOptimizedChartSettingsTimer.Stop();
        _updateOptimizedChartSettingsTimer.Dispose();
        _updateOptimizedChartSettingsTimer = null;
    }
}
