/*
 * Guarded action whose argument is an observable collection of menu sections. It declares no
 * members, so all of its behaviour comes from GuardedAction.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings
{
    public class RefreshChartSettingsSectionsAction : GuardedAction<ICiObservableCollection<IMenuSectionPO>>, IRefreshChartSettingsSectionsAction
    {
    }
}
