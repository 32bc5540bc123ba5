/*
 * Shows an action sheet titled with the market's name that holds a single localized Overview
 * option; picking it runs the navigate-to-market-details action for that market. The dialog
 * service returns the chosen option and only its action is awaited, so dismissing the sheet ends
 * the command without navigating.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Commands;

namespace SOLRIRO.Markets.Application.Commands;

public class OpenMarketMenuCommandBuilder(IDialogService dialogService, INavigateToMarketDetailsAction navigateToMarketDetailsAction)
    : AsyncGuardedCommandBuilder<IMarket>, IOpenMarketMenuCommandBuilder
{
    private const int OverviewOptionId = 0;

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(IMarket market, CancellationToken cancellationToken = default)
    {
        var sheet = ActionSheetBuilder.Builder
            .AddTitle(market.Name)
            .AddOption(new ActionSheetOption(
                OverviewOptionId,
                LocalizationProvider["Overview"],
                () => navigateToMarketDetailsAction.ExecuteGuarded(new NavigateToMarketDetailsParam(market), cancellationToken),
                "defaultActionSheetTitleColor"))
            .Create();
        var result = await dialogService.ShowActionSheet(sheet);
        if (result?.Action != null)
        {
            await result.Action();
        }
    }
}
