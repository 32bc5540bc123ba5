/*
 * Builds a chart container presentation object for a ChartSize; alias names arrive as Simple or
 * Extended.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces
{
    public interface IChartContainerPOFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IChartContainerPO Create(ChartSize chartSize);
    }
}
