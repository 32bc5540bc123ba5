using System.Linq;
using FenvaRex.Mobile.Core.Models.Chart;
using SOLRIRO.Charts.Contracts.Models;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.Chart
{
  public static class ActiveOrdersAggregateExtensions
  {
    private const int InvalidPrecision = -1;

    public static IChartData ConvertToChartData(this IPositionsAggregate aggregate)
    {
      var orders = aggregate.Select(p => p.ConvertToChartOrders())
        .SelectMany(x => x)
        .ToList();

      var positions = aggregate.Select(p => p.ConvertToChartPosition())
        .Where(position => position != null)
        .ToList();

      var precision = positions.FirstOrDefault()?.KoLevel.ToDisplayCurrency().Length ?? InvalidPrecision;

      return new ChartData(positions, orders, precision);
    }
  }
}
