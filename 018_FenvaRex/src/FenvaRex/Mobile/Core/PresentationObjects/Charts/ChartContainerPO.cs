using System;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Abstraction;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.MessageDialog.Concretes;
using FenvaRex.Mobile.Core.Actions.MessageDialog.Interfaces;
using FenvaRex.Mobile.Core.Actions.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trades.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Utilities.Helpers;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Charts
{
  public class ChartContainerPO : POBase, IChartContainerPO
  {
    private readonly IMarketChartService _marketChartService;
    private Action<int> _closeTradeAction;
    private readonly IMarketChartViewModelBase _marketChartViewModel;
    private IMarketPO _marketPO;
    private readonly IOpenPositionsPool _openPositionsPool;
    private readonly IActiveOrdersPool _activeOrdersPool;
    private readonly IPrepareOrdersAndPositionsForChartAction _prepareOrdersAndPositionsForChartAction;

    public ChartContainerPO(ChartSize chartSize, IOpenPositionsPool openPositionsPool,
      IActiveOrdersPool activeOrdersPool, IMarketChartService marketChartService,
      IChartViewModelLocator chartViewModelLocator)
    {
      _marketChartViewModel = chartViewModelLocator.GetMarketChartViewModelFor(chartSize);

      _openPositionsPool = openPositionsPool;
      openPositionsPool.OpenPositionsCollectionAggregatedAndGroupedChange += OnPositionsAndOrdersUpdated;

      _activeOrdersPool = activeOrdersPool;
      activeOrdersPool.ActiveOrdersCollectionAggregatedAndGroupedChange += OnPositionsAndOrdersUpdated;

      _prepareOrdersAndPositionsForChartAction = new PrepareOrdersAndPositionsForChartAction(marketChartService);
      _marketChartService = marketChartService;
    }

    public IMarketChartViewModelBase MarketChartViewModel => _marketChartViewModel;
    public virtual IMarketPO MarketPO
    {
      set
      {
        if (_marketPO != null)
        {
          _marketPO.OrdersCollectionChanged -= OnPositionsAndOrdersUpdated;
        }

        _marketPO = value;
        _marketPO.OrdersCollectionChanged += OnPositionsAndOrdersUpdated;
      }
    }

    protected IOpenPositionsPool OpenPositionsPool => _openPositionsPool;
    protected IActiveOrdersPool ActiveOrdersPool => _activeOrdersPool;

    public void SetPrepareOrdersAndPositionsForChartAction(IGuardedAction action)
    {
      _prepareOrdersAndPositionsForChartAction.SetNextAction(action);
      _prepareOrdersAndPositionsForChartAction.Add(_marketChartViewModel.PrepareOrdersAndPositions);
    }

    public void SetCloseTradeAction(Action<int> action)
    {
      _closeTradeAction = action;
    }

    public void Refresh()
    {
      _prepareOrdersAndPositionsForChartAction.Invoke();
    }

    public virtual void Initialize()
    {
      _marketChartViewModel.CloseTradeRequested += MarketChartViewModelOnCloseTradeRequested;
    }

    public virtual void Cleanup()
    {
      _marketChartViewModel.CloseTradeRequested -= MarketChartViewModelOnCloseTradeRequested;
    }

    public void Dispose()
    {
      _openPositionsPool.OpenPositionsCollectionAggregatedAndGroupedChange -= OnPositionsAndOrdersUpdated;
      _activeOrdersPool.ActiveOrdersCollectionAggregatedAndGroupedChange -= OnPositionsAndOrdersUpdated;

      if (_marketPO != null)
      {
        _marketPO.OrdersCollectionChanged -= OnPositionsAndOrdersUpdated;
      }

      Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    private async void OnPositionsAndOrdersUpdated(object sender, EventArgs e)
    {
      await _prepareOrdersAndPositionsForChartAction.InvokeAsync();
    }

    private void MarketChartViewModelOnCloseTradeRequested(object sender, int transactionId)
    {
      _closeTradeAction(transactionId);
    }
  }
}
