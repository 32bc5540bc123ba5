/*
 * Defines the positions, orders and decimal-place count that chart data exposes.
 */
using System.Collections.Generic;

namespace SOLRIRO.Charts.Contracts.Models.Interfaces
{
    public interface IChartData
    {
        IList<IChartPosition> Positions { get; }
        IList<IChartOrder> Orders { get; }
        int DecimalPlaces { get; }
    }
}
