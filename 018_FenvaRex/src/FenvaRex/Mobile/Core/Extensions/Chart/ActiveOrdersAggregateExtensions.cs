/*
 * Turns a positions aggregate into one ChartData. The chart orders of every item are flattened
 * into a single list, and each item's chart position is kept when it is not null. The decimal
 * places are measured from the first position's KO level as display text, by counting digits after
 * the current culture's decimal separator.
 */
using System;
using System.Globalization;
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
    /// <summary>
    /// Passed to ChartData when there is no position whose KO level text can be measured.
    /// </summary>
    private const int InvalidPrecision = -1;

    public static IChartData ConvertToChartData(this IPositionsAggregate aggregate)
    {
      var orders = aggregate.Select(p => p.ConvertToChartOrders())
        .SelectMany(x => x)
        .ToList();

      var positions = aggregate.Select(p => p.ConvertToChartPosition())
        .Where(position => position != null)
        .ToList();

      var koLevelText = positions.FirstOrDefault()?.KoLevel.ToDisplayCurrency();
      // For example, with "." as the separator, the text "12.345" has three digits after it, so
      // precision is 3.
      var precision = koLevelText != null ? CountFractionDigits(koLevelText) : InvalidPrecision;

      return new ChartData(positions, orders, precision);
    }

    /// <summary>
    /// Counts consecutive digits right after the last decimal separator of the current culture and
    /// stops at the first non-digit. Text with no separator gives 0, and "1,234.50 EUR" with "."
    /// gives 2.
    /// </summary>
    private static int CountFractionDigits(string text)
    {
      var separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
      var index = text.LastIndexOf(separator, StringComparison.Ordinal);
      if (index < 0)
      {
        return 0;
      }

      var start = index + separator.Length;
      var count = 0;
      while (start + count < text.Length && char.IsDigit(text[start + count]))
      {
        count++;
      }

      return count;
    }
  }
}
