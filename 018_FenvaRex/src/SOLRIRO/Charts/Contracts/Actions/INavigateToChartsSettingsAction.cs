/*
 * Contract for a guarded action that takes a ChartSettingsViewModelParameter, with no members of
 * its own.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings;

namespace SOLRIRO.Charts.Contracts.Actions
{
    public interface INavigateToChartsSettingsAction : IGuardedAction<ChartSettingsViewModelParameter>
    {
    }
}
