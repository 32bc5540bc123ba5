/*
 * Contract for chart actions that add orders: a guarded action over a market chart view model
 * whose data is a list of chart items, plus a command name.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces
{
    /// <summary>
    /// TModel only needs IChartOrderBase, so both IChartOrder and IChartPosition lists qualify.
    /// </summary>
    public interface IAddChartOrderActionBase<TModel> : IGuardedDataContextAction<IMarketChartViewModelBase, IList<TModel>>
        where TModel : IChartOrderBase
    {
        string CommandName { get; }
    }
}
