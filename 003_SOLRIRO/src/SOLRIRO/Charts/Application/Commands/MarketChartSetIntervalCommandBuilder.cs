/*
 * Command that switches a market chart's interval: it turns the chosen interval into a chart
 * script call, raises it for the view to run, then records the interval on the data context.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Application.Constants;
using SOLRIRO.Charts.Application.Extensions;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRIRO.Charts.Application.Commands
{
    public class MarketChartSetIntervalCommandBuilder : AsyncGuardedDataContextCommandBuilder<IMarketChartViewModelBase, IntervalPO>, IMarketChartSetIntervalCommandBuilder
    {
        /// <summary>
        /// Runs synchronously and returns an already completed task; for example a one-hour
        /// interval raises window.updateChartParameter('interval','60').
        /// </summary>
        protected override Task ExecuteCommandAction(IntervalPO parameter, CancellationToken cancellationToken = new CancellationToken())
        {
            var js = ChartMethods.GetMethodFor(parameter.TimeFrame);
            DataContext.EvaluateJavaScriptInteraction.Raise(js);
            DataContext.CurrentChartIntervalKey = parameter;
            return Task.CompletedTask;
        }
    }
}
