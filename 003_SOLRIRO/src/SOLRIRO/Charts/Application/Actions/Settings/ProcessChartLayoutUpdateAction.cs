/*
 * Stores a chart settings string on the extended chart view model as UpdatedChartSettings, but
 * only when it contains "chartLayout". Any other string is ignored and leaves the previous value
 * in place.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Application.Actions.Settings.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Settings;

public class ProcessChartLayoutUpdateAction : GuardedDataContextAction<IMarketExtendedChartViewModel, string>, IProcessChartLayoutUpdateAction
{
    private readonly IChartSettingsService _chartSettingsService;

    public ProcessChartLayoutUpdateAction(IChartSettingsService chartSettingsService)
    {
        _chartSettingsService = chartSettingsService;
    }

    protected override Task Execute(string chartSettings, CancellationToken cancellationToken = default)
    {
        // Ordinal, case-sensitive substring check. A null string throws a NullReferenceException
        // here.
        if (chartSettings.Contains("chartLayout"))
        {
            DataContext.UpdatedChartSettings = chartSettings;
        }

        return Task.CompletedTask;
    }
}
