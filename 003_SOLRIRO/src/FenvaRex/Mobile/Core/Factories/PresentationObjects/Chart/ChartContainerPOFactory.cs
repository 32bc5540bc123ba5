/*
 * Builds chart container presentation objects from four injected collaborators: the open positions
 * pool, the active orders pool, the market chart service and the chart view model locator. The
 * constructor only stores them in readonly fields, so each must already be resolved by the
 * container when the factory is created.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects.Chart
{
    public partial class ChartContainerPOFactory : IChartContainerPOFactory
    {
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IActiveOrdersPool _activeOrdersPool;
        private readonly IMarketChartService _marketChartService;
        private readonly IChartViewModelLocator _chartViewModelLocator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartContainerPOFactory(IOpenPositionsPool openPositionsPool,
            IActiveOrdersPool activeOrdersPool,
            IMarketChartService marketChartService,
            IChartViewModelLocator chartViewModelLocator)
        {
            _openPositionsPool = openPositionsPool;
            _activeOrdersPool = activeOrdersPool;
            _marketChartService = marketChartService;
            _chartViewModelLocator = chartViewModelLocator;
        }
    }
}
