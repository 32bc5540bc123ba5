/*
 * Builds the command behind the market overview's more-actions menu. Running the command shows an
 * action sheet with a single chart-settings option. If the returned result carries an action, that
 * action runs, and it executes the chart-settings navigation action with no chart size. The
 * navigation action is tagged with the MarketOverview invocation origin when its field is
 * initialised. Any action source or busy handler type attached to this builder is forwarded to
 * that action.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Charts.Contracts.Actions;

namespace SOLRIRO.MarketOverview.Application.Commands;

public class MarketOverviewShowMoreActionsMenuCommandBuilder(
    IDialogService dialogService,
    INavigateToChartsSettingsAction navigateToChartsSettingsAction)
    : AsyncGuardedCommandBuilder, IMarketOverviewShowMoreActionsMenuCommandBuilder
{
    /// <summary>
    /// Id of the only entry in the sheet.
    /// </summary>
    private const int NavigateToChartSettingsOptionId = 0;
    private readonly IDialogService _dialogService = dialogService;

    private readonly INavigateToChartsSettingsAction _navigateToChartsSettingsAction = navigateToChartsSettingsAction
        .AttachInvocationOrigin(InvocationOrigin.MarketOverview);

    /// <summary>
    /// Turns off the base's long-operation notice for this command.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        // Keeps the navigation action on the same action source as the command.
        _navigateToChartsSettingsAction.AttachActionSource(actionSource);
    }

    protected override void OnBusyHandlerAttached(System.Type busyHandlerType)
    {
        base.OnBusyHandlerAttached(busyHandlerType);
        _navigateToChartsSettingsAction.AttachBusyHandlerType(busyHandlerType);
    }

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        var moreMenuConfigurationPOs = new[]
        {
            new ActionSheetOption(
                NavigateToChartSettingsOptionId,
                LocalizationProvider["ChartSettings"],
                NavigateToChartSettings,
                "defaultActionSheetTitleColor")
        };
        var sheet = ActionSheetBuilder.Builder
                .AddTitle(LocalizationProvider["MarketOverviewViewModelMoreActionsMenuTitle"])
                .AddOption(moreMenuConfigurationPOs)
                .Create();
        var result = await _dialogService.ShowActionSheet(sheet);
        // A null result, or a result without an action, ends the command with nothing run.
        if (result != null && result.Action != null)
        {
            await result.Action();
        }

        return;

        async Task NavigateToChartSettings()
        {
            // A null ChartSize is passed, so no chart size is supplied to the settings screen.
            var chartSettingsViewModelParameter = new ChartSettingsViewModelParameter(default(ChartSize?));
            await _navigateToChartsSettingsAction.ExecuteGuarded(chartSettingsViewModelParameter, cancellationToken);
        }
    }
}
