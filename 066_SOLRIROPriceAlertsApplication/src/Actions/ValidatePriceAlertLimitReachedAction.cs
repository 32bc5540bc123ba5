/*
 * Warns with an info dialog when the given alert count reaches the limit of 20. It stays silent
 * when editing an existing alert or while an alert is being created.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Localization;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Contracts.Enums;

namespace SOLRIRO.PriceAlerts.Application.Actions;

public class ValidatePriceAlertLimitReachedAction : GuardedDataContextAction<IPriceAlertDetailsViewModel, int>, IValidatePriceAlertLimitReachedAction
{
    private readonly ICommonDialogsService _dialogService;
    private readonly ILocalizationProvider _localizationProvider;

    public ValidatePriceAlertLimitReachedAction(ICommonDialogsService dialogService, ILocalizationProvider localizationProvider)
    {
        _dialogService = dialogService;
        _localizationProvider = localizationProvider;
    }

    protected override async Task Execute(int parameter, CancellationToken cancellationToken)
    {
        // For example, a count of 19 returns at once. A count of 20 in Create state, with no alert
        // being created, shows the dialog.
        if (parameter < 20 || DataContext.State == State.Edit || DataContext.AlertIsBeingCreated)
            return;

        // The title is empty, and the message is the localized format filled with the limit 20.
        await _dialogService.ShowInfoDialog(string.Empty, _localizationProvider.GetText("YouReachedMaxPriceAlertsAmountFormat", 20));
    }
}
