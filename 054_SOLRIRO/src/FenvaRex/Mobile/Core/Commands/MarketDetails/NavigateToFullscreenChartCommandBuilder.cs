/*
 * Refreshes the chart of the data context's market: a true flag asks IMarketChartService for the
 * extended chart and false asks for the simple one. The work is synchronous, so a completed task
 * is returned.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.MarketDetails.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.MarketDetails;

public class NavigateToFullscreenChartCommandBuilder(IMarketChartService marketChartService)
    : AsyncGuardedDataContextCommandBuilder<IMarketDetailsPO, bool>, INavigateToFullscreenChartCommandBuilder
{
    protected override Task ExecuteCommandAction(bool isFullscreen, CancellationToken cancellationToken = default)
    {
        // Reads DataContext.Market, so the data context must be set before the command runs.
        if (isFullscreen)
            marketChartService.RefreshExtendedChart(DataContext.Market);
        else
            marketChartService.RefreshSimpleChart(DataContext.Market);
        return Task.CompletedTask;
    }
}
