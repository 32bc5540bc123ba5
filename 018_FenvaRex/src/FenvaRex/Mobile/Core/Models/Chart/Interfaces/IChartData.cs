/*
 * Positions and orders for a chart, with a decimal-place count.
 */
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Models.Chart.Interfaces
{
    public interface IChartData
    {
        IList<IChartPosition> Positions { get; }
        IList<IChartOrder> Orders { get; }
        int DecimalPlaces { get; }
    }
}
