/*
 * Types an async guarded command builder over IMarketChartViewModelBase and an IntervalPO; it adds
 * no members of its own.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace SOLRIRO.Charts.Application.Commands
{
    public interface IMarketChartSetIntervalCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IMarketChartViewModelBase, IntervalPO>
    {
    }
}
