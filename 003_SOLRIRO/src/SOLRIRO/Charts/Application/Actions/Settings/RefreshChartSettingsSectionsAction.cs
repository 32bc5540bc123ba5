/*
 * Re-reads the displayed current value of every IMenuItemPO across all given menu sections. Items
 * of other types are skipped.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using SOLRIRO.Charts.Application.Actions.Settings.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Settings;

public class RefreshChartSettingsSectionsAction : GuardedAction<ICiObservableCollection<IMenuSectionPO>>, IRefreshChartSettingsSectionsAction
{
    protected override Task Execute(ICiObservableCollection<IMenuSectionPO> parameter, CancellationToken cancellationToken = default)
    {
        // The items are flattened from all sections, filtered by type, and copied to a list so
        // that ForEach can call RefreshCurrentValue on each one.
        parameter
            .SelectMany(x => x.MenuItems)
            .OfType<IMenuItemPO>()
            .ToList()
            .ForEach(x => x.RefreshCurrentValue());
        
        return Task.CompletedTask;
    }
}
