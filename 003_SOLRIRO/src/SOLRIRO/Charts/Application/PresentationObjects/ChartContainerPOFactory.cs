/*
 * Factory that builds a chart container presentation object for a given chart size, giving each
 * new object the same injected market chart service and chart view model locator.
 */
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;

namespace SOLRIRO.Charts.Application.PresentationObjects
{
    public class ChartContainerPOFactory : IChartContainerPOFactory
    {
        private readonly IMarketChartService _marketChartService;
        private readonly IChartViewModelLocator _chartViewModelLocator;

        public ChartContainerPOFactory(
            IMarketChartService marketChartService,
            IChartViewModelLocator chartViewModelLocator)
        {
            _marketChartService = marketChartService;
            _chartViewModelLocator = chartViewModelLocator;
        }

        /// <summary>
        /// Each call returns a new container; nothing is cached, so two calls with the same size
        /// give distinct objects.
        /// </summary>
        public IChartContainerPO Create(ChartSize chartSize) =>
            new ChartContainerPO(
                chartSize,
                _marketChartService,
                _chartViewModelLocator);
    }
}
