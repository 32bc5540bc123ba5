/*
 * Immutable set of five switches saying what the chart shows. Three cover orders, positions and
 * net positions. The other two cover take-profit and stop-loss for positions and for orders.
 */
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Chart
{
  public class ChartTransactionsSettings : IChartTransactionsSettings
  {
    private readonly bool _showPositions;
    private readonly bool _showNetPositions;
    private readonly bool _showOrders;
    private readonly bool _showTakeProfitAndStopLossForPositions;
    private readonly bool _showTakeProfitAndStopLossForOrders;

    /// <summary>
    /// Positional callers must follow this parameter order (orders, positions, net positions),
    /// which differs from the field order; both take-profit and stop-loss switches default to off.
    /// </summary>
    public ChartTransactionsSettings(
      bool showOrders, 
      bool showPositions, 
      bool showNetPositions,
      bool showTakeProfitAndStopLossForPositions = false,
      bool showTakeProfitAndStopLossForOrders = false)
    {
      _showOrders = showOrders;
      _showPositions = showPositions;
      _showNetPositions = showNetPositions;
      _showTakeProfitAndStopLossForPositions = showTakeProfitAndStopLossForPositions;
      _showTakeProfitAndStopLossForOrders = showTakeProfitAndStopLossForOrders;
    }

    public bool ShowPositions => _showPositions;
    public bool ShowNetPositions => _showNetPositions;
    public bool ShowOrders => _showOrders;
    public bool ShowTakeProfitAndStopLossForPositions => _showTakeProfitAndStopLossForPositions;
    public bool ShowTakeProfitAndStopLossForOrders => _showTakeProfitAndStopLossForOrders;
  }
}
