/*
 * Starts adding a price alert from a view bound to an IPriceAlertsPO data context. It first
 * dismisses snackbars and sends the pending deletion request, then reads the alert count from the
 * pool. Below the limit of 20 it opens the alert details screen for the context's single market,
 * or opens market search when the view covers several markets. At the limit it shows a message
 * instead: a dialog offering a jump to the alerts list for a single-market view, or a plain info
 * dialog for a multi-market view.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Navigation;
using SOLRIRO.Markets.Contracts.Actions;
using SOLRIRO.Markets.Contracts.Enums;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Application.ViewModels;
using SOLRIRO.PriceAlerts.Contracts.Actions;
using SOLRIRO.PriceAlerts.Contracts.NavigationParams;

namespace SOLRIRO.PriceAlerts.Application.Commands;

public class AddPriceAlertCommandBuilder : 
    AsyncGuardedDataContextCommandBuilder<IPriceAlertsPO>,
    IAddPriceAlertCommandBuilder
{
    private readonly IMvxNavigationService _navigationService;
    private readonly ICommonDialogsService _commonDialogsService;
    private readonly IDialogService _dialogService;
    private readonly INavigateToPriceAlertDetailsViewModelAction _navigateToPriceAlertDetailsViewModelAction;
    private readonly INavigateToMarketsSearchAction _navigateToMarketsSearchAction;
    private readonly ILocalizationProvider _localizationProvider;
    private readonly IPriceAlertPool _priceAlertPool;

    public AddPriceAlertCommandBuilder(IMvxNavigationService navigationService,
        ICommonDialogsService commonDialogsService,
        ILocalizationProvider localizationProvider,
        IPriceAlertPool priceAlertPool,
        IDialogService dialogService,
        INavigateToPriceAlertDetailsViewModelAction navigateToPriceAlertDetailsViewModelAction,
        INavigateToMarketsSearchAction navigateToMarketsSearchAction)
    {
        _navigationService = navigationService;
        _commonDialogsService = commonDialogsService;
        _localizationProvider = localizationProvider;
        _priceAlertPool = priceAlertPool;
        _dialogService = dialogService;
        _navigateToPriceAlertDetailsViewModelAction = navigateToPriceAlertDetailsViewModelAction;
        _navigateToMarketsSearchAction = navigateToMarketsSearchAction;
    }

    /// <summary>
    /// Turns off the base class's long-operation notification for this command.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        // These two requests go to the data context before the count is read, so the count is
        // taken after the deletion request has been sent.
        DataContext.RequestDismissingSnackbars();
        DataContext.SendAlertDeletionRequest();

        var priceAlertsCount = await _priceAlertPool.GetCount();
        // Example: a count of 19 passes the check and navigates; a count of 20 or more shows the
        // limit message, which is formatted with this same 20.
        const int maximalAlertsCount = 20;

        if (priceAlertsCount < maximalAlertsCount)
        {
            // A single-market view already knows its market and goes straight to details; a
            // multi-market view must first let the user pick a market through search.
            if (!DataContext.IsMultipleMarketsView)
            {
                await NavigateToAddPriceAlert();
            }
            else
            {
                await NavigateToSearch();
            }
        }
        else
        {
            string maximalAlertsCountReachedMessage = _localizationProvider.GetText("YouReachedMaxPriceAlertsAmountFormat", maximalAlertsCount);
            if (!DataContext.IsMultipleMarketsView)
            {
                await ShowDialogWithNavigationToPriceAlerts(maximalAlertsCountReachedMessage);
            }
            else
            {
                await ShowDialogWithSimpleAlertsLimitReachedMessage(maximalAlertsCountReachedMessage);
            }
        }
    }

    private async Task ShowDialogWithSimpleAlertsLimitReachedMessage(string message)
    {
        // The title is empty, so only the localized limit message is shown.
        await _commonDialogsService.ShowInfoDialog(string.Empty, message);
    }

    private async Task ShowDialogWithNavigationToPriceAlerts(string message)
    {
        // The dialog cannot be cancelled and has two buttons; only the second (GoToAlerts) leads
        // anywhere, while the first just closes it.
        var dialog = DialogBuilder.Builder
            .AddMessage(message)
            .AddFirstButton(_localizationProvider["Ok"])
            .AddSecondButton(_localizationProvider["GoToAlerts"])
            .SetCancellable(false)
            .Create();

        var result = await _dialogService.ShowDialog(dialog);

        if (result.Option == DialogOption.Second)
        {
            // Opens the alerts list, passing this command's InvocationOrigin.
            await _navigationService.Navigate<PriceAlertsViewModel>(InvocationOrigin);
        }
    }

    private Task NavigateToSearch()
    {
        // Passes CancellationToken.None, so the token given to ExecuteCommandAction is not
        // forwarded to the search navigation.
        return _navigateToMarketsSearchAction.ExecuteGuarded(SearchMarketState.AddPriceAlert, CancellationToken.None);
    }

    private Task NavigateToAddPriceAlert()
    {
        // Passes null as the first argument, with the data context's market; no other data from
        // the context is sent.
        var navigationParams = new PriceAlertPrepareParams(null, DataContext.Market);

        return _navigateToPriceAlertDetailsViewModelAction.ExecuteGuarded(navigationParams);
    }
}
