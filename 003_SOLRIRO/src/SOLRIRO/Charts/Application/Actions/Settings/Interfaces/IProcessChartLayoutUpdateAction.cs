/*
 * Types a guarded data-context action over an IMarketExtendedChartViewModel and a string; no
 * members added.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Settings.Interfaces
{
    public interface IProcessChartLayoutUpdateAction : IGuardedDataContextAction<IMarketExtendedChartViewModel, string>
    {
    }
}
