using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

/// <summary>The chart of a market's details screen: attaches its chart data when shown, detaches when hidden.</summary>
public interface IMarketDetailsChartPO : IChartContainerPO, IInitialize, ICleanup, IDisposable
{
}
