/*
 * Types a guarded action over an observable collection of menu section presentation objects; it
 * adds no members of its own.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Settings.Interfaces
{
    public interface IRefreshChartSettingsSectionsAction : IGuardedAction<ICiObservableCollection<IMenuSectionPO>>
    {
    }
}
