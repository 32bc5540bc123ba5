/*
 * Declares a disposable chart container presentation object with Initialize and Cleanup methods.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

public interface IMarketDetailsChartPO : IChartContainerPO, IDisposable
{
    void Initialize();

    void Cleanup();
}
