/*
 * Links one market chart view model to actions supplied from outside. The constructor picks the
 * view model for the given chart size. Initialize subscribes to its close-trade requests, and
 * Cleanup unsubscribes. Each request's transaction id is forwarded to the close-trade action.
 * Refreshing runs the guarded prepare action, and both actions are set after construction through
 * setter methods.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.PresentationObjects.Charts
{
  public class ChartContainerPO : POBase, IChartContainerPO
  {
    private readonly IMarketChartService _marketChartService;
    private Action<int> _closeTradeAction;
    private readonly IMarketChartViewModelBase _marketChartViewModel;
    private IMarketPO _marketPO;
    private IGuardedAction _prepareOrdersAndPositionsForChartAction;

    public ChartContainerPO(ChartSize chartSize, IMarketChartService marketChartService,
      IChartViewModelLocator chartViewModelLocator)
    {
      _marketChartViewModel = chartViewModelLocator.GetMarketChartViewModel(chartSize);
      _marketChartService = marketChartService;
    }

    public IMarketChartViewModelBase MarketChartViewModel => _marketChartViewModel;

    public virtual IMarket Market { get; set; }

    public virtual IMarketPO MarketPO
    {
      get => _marketPO;
      set => _marketPO = value;
    }

    protected IMarketChartService MarketChartService => _marketChartService;

    public void SetPrepareOrdersAndPositionsForChartAction(IGuardedAction action)
    {
      _prepareOrdersAndPositionsForChartAction = action;
    }

    public void SetCloseTradeAction(Action<int> action)
    {
      _closeTradeAction = action;
    }

    /// <summary>
    /// Returns a completed task when no prepare action is set, so awaiting callers never receive
    /// null.
    /// </summary>
    public Task RefreshTransactionsOnChart() =>
      _prepareOrdersAndPositionsForChartAction?.ExecuteGuarded() ?? Task.CompletedTask;

    public void Refresh()
    {
      // Starts the refresh without waiting for it, for callers that cannot await.
      RefreshTransactionsOnChart().FireAndForget();
    }

    /// <summary>
    /// Initialize and Cleanup must be called in pairs, because a second Initialize adds the handler
    /// again and each request would then invoke the close action twice.
    /// </summary>
    public virtual void Initialize()
    {
      _marketChartViewModel.CloseTradeRequested += MarketChartViewModelOnCloseTradeRequested;
    }

    public virtual void Cleanup()
    {
      _marketChartViewModel.CloseTradeRequested -= MarketChartViewModelOnCloseTradeRequested;
    }

    /// <summary>
    /// Cleanup, not Dispose, detaches the handler from the view model.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    private void MarketChartViewModelOnCloseTradeRequested(object sender, int transactionId)
    {
      // Null-conditional, so requests that arrive before SetCloseTradeAction are dropped.
      _closeTradeAction?.Invoke(transactionId);
    }
  }
}
