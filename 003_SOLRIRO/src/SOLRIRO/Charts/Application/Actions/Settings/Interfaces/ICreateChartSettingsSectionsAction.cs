/*
 * Types a guarded action whose result is a list of menu section presentation objects; it adds no
 * members.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Settings.Interfaces
{
    public interface ICreateChartSettingsSectionsAction : IGuardedResultAction<IList<IMenuSectionPO>>
    {
    }
}
