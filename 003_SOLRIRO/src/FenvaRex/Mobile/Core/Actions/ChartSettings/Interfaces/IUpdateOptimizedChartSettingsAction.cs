/*
 * Gives an action its own type over IGuardedDataContextAction with IMarketChartViewModelBase and
 * IChartLayoutSettings as type arguments; it adds no members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Application.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces
{
    public interface IUpdateOptimizedChartSettingsAction : IGuardedDataContextAction<IMarketChartViewModelBase, IChartLayoutSettings>
    {
    }
}
