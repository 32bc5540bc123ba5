/*
 * Opens the details screen for a tapped price alert, passing its AlertId and Market, and waits for
 * the screen's result. If that result asks to delete the same alert, the alert is deleted through
 * the data context. Items that are not IPriceAlertPO are ignored.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels;
using SOLRIRO.PriceAlerts.Contracts;
using SOLRIRO.PriceAlerts.Contracts.NavigationParams;

namespace SOLRIRO.PriceAlerts.Application.Commands;

public class ShowPriceAlertDetailsCommandBuilder
    : AsyncGuardedDataContextCommandBuilder<IPriceAlertsPO, IPriceAlertItemPO>,
        IShowPriceAlertDetailsCommandBuilder
{
    private readonly IExtendedMvxNavigationService _navigationService;

    public ShowPriceAlertDetailsCommandBuilder(IExtendedMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(
        IPriceAlertItemPO item,
        CancellationToken cancellationToken = default)
    {
        if (item is not IPriceAlertPO priceAlertPO)
        {
            return;
        }

        var priceAlertNavigationParams =
            new PriceAlertPrepareParams(priceAlertPO.AlertId, priceAlertPO.Market);

        var result =
            await _navigationService
                .Navigate<PriceAlertDetailsViewModel, IPriceAlertPrepareParams, IPriceAlertDetailsResult>(
                    priceAlertNavigationParams, InvocationOrigin);

        // The id check stops a result meant for another alert from deleting this one. A null
        // result leaves the list as it is.
        if (result is not null && result.DeleteAlert && result.AlertId == priceAlertPO.AlertId)
        {
            DataContext.DeletePriceAlert(priceAlertPO.AlertId);
        }
    }
}
