/*
 * Opens the price alert details screen for the market in the parameters. If the market is crypto
 * and the logged-in user is not a crypto user, it instead runs the crypto trading permission
 * request and returns the default result without navigating.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Exceptions;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels;
using SOLRIRO.PriceAlerts.Contracts;
using SOLRIRO.PriceAlerts.Contracts.Actions;

namespace SOLRIRO.PriceAlerts.Application.Actions;

public class NavigateToPriceAlertDetailsViewModelAction : GuardedResultAction<IPriceAlertPrepareParams, PriceAlertDetailsResult>, INavigateToPriceAlertDetailsViewModelAction
{
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly IRequestPermissionForTradingCryptoAction _requestPermissionForTradingCryptoAction;
    private readonly IUserRepository _userRepository;

    public NavigateToPriceAlertDetailsViewModelAction(
        IExtendedMvxNavigationService navigationService,
        IRequestPermissionForTradingCryptoAction requestPermissionForTradingCryptoAction,
        IUserRepository userRepository)
    {
        _navigationService = navigationService;
        _requestPermissionForTradingCryptoAction = requestPermissionForTradingCryptoAction;
        _userRepository = userRepository;
    }

    protected override async Task<PriceAlertDetailsResult> Execute(IPriceAlertPrepareParams parameter, CancellationToken cancellationToken)
    {
        var market = parameter.Market;

        // Both conditions must hold: a crypto user, or any non-crypto market, goes straight to
        // navigation.
        if (!_userRepository.IsCryptoUserLoggedIn() && market.IsCryptoMarket())
        {
            await _requestPermissionForTradingCryptoAction.ExecuteGuarded(cancellationToken);
            // The caller receives the default value of the result type, which tells it that no
            // details screen was shown.
            return default;
        }

        // The navigation result, typed as the interface, is cast to the concrete result, and
        // InvocationOrigin is passed through.
        return (PriceAlertDetailsResult)await _navigationService.Navigate<PriceAlertDetailsViewModel, IPriceAlertPrepareParams, IPriceAlertDetailsResult>(parameter, InvocationOrigin);
    }
}
