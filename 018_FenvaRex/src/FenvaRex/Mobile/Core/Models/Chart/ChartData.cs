/*
 * Bundles chart positions, chart orders and a decimal-place count into one read-only object for
 * the chart; the lists are stored as given, not copied.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Chart
{
  public class ChartData : IChartData
  {
    /// <summary>
    /// One instance is shared by every caller, so its lists must not be modified.
    /// </summary>
    public static ChartData Empty { get; } = new ChartData(new List<IChartPosition>(), new List<IChartOrder>(), 0);

    private readonly IList<IChartPosition> _positions;
    private readonly IList<IChartOrder> _orders;
    private readonly int _decimalPlaces;

    public ChartData(IList<IChartPosition> positions, IList<IChartOrder> orders, int decimalPlaces)
    {
      _positions = positions;
      _orders = orders;
      _decimalPlaces = decimalPlaces;
    }

    public IList<IChartPosition> Positions => _positions;
    public IList<IChartOrder> Orders => _orders;
    public int DecimalPlaces => _decimalPlaces;
  }
}
