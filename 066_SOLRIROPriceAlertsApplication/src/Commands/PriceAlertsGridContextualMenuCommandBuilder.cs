/*
 * Shows an action sheet with two options and acts on the user's choice. One option runs the
 * presentation object's add-alert command; the other runs the navigate-to-settings action. Before
 * building the sheet, the command calls SendAlertDeletionRequest on the presentation object. The
 * sheet's title and option labels come from the data context's localization provider.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.Settings.Contracts.Actions;

namespace SOLRIRO.PriceAlerts.Application.Commands;

public class PriceAlertsGridContextualMenuCommandBuilder
    : AsyncGuardedDataContextCommandBuilder<IPriceAlertsViewModel>,
        IPriceAlertsGridContextualMenuCommandBuilder
{
    /// <summary>
    /// These ids must stay distinct, because they are also case labels in the switch below, and
    /// that switch would not compile with equal values.
    /// </summary>
    public const int AddPriceAlertOptionId = 0;
    public const int ManageNotificationOptionId = 1;

    private readonly IDialogService _dialogService;
    private readonly INavigateToSettingsAction _navigateToSettingsAction;

    public PriceAlertsGridContextualMenuCommandBuilder(
        IDialogService dialogService,
        INavigateToSettingsAction navigateToSettingsAction)
    {
        _dialogService = dialogService;
        _navigateToSettingsAction = navigateToSettingsAction;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        DataContext.PresentationObject.SendAlertDeletionRequest();

        var actionSheetBuilder = ActionSheetBuilder.Builder
            .AddTitle(DataContext.LocalizationProvider["MoreActions"])
            .AddAccessibilityIdentifier("PriceAlertsActionSheet");

        actionSheetBuilder.AddOption(
            AddPriceAlertOptionId,
            DataContext.LocalizationProvider["AddPriceAlert"],
            "defaultActionSheetTitleColor");

        actionSheetBuilder.AddOption(
            ManageNotificationOptionId,
            DataContext.LocalizationProvider["ManageNotifications"],
            "defaultActionSheetTitleColor");

        var actionSheet = actionSheetBuilder.Create();

        var selectedOption = await _dialogService.ShowActionSheet(actionSheet);
        // A null result ends the command with no action.
        if (selectedOption is null)
        {
            return;
        }

        // An id that matches neither constant falls through and does nothing.
        switch (selectedOption.Id)
        {
            case AddPriceAlertOptionId:
                // The add command is started but not awaited, unlike the settings action.
                DataContext.PresentationObject.AddAlertCommand.Execute();
                break;
            case ManageNotificationOptionId:
                await _navigateToSettingsAction.ExecuteGuarded(cancellationToken);
                break;
        }
    }
}
