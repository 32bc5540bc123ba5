/*
 * Holds the positions, orders and decimal-place count a chart reads through IChartData, plus an
 * Empty instance with no positions or orders and zero decimal places.
 */
using System.Collections.Generic;
using SOLRIRO.Charts.Contracts.Models.Interfaces;

namespace SOLRIRO.Charts.Contracts.Models;

public class ChartData : IChartData
{
    public ChartData(IList<IChartPosition> positions, IList<IChartOrder> orders, int decimalPlaces)
    {
        Positions = positions;
        Orders = orders;
        DecimalPlaces = decimalPlaces;
    }

    public IList<IChartPosition> Positions { get; }
    public IList<IChartOrder> Orders { get; }

    /// <summary>
    /// Each read builds a new list, but Empty is built once, so every user of Empty shares its two
    /// lists.
    /// </summary>
    public static IList<IChartPosition> EmptyPositions => new List<IChartPosition>();
    public static IList<IChartOrder> EmptyOrders => new List<IChartOrder>();
    public static ChartData Empty { get; } = new(EmptyPositions, EmptyOrders, 0);

    public int DecimalPlaces { get; }
}
