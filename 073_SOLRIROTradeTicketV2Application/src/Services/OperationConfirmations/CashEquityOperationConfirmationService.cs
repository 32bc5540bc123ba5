/*
 * Cash-equity variant of the confirmation service: it reads the "TRADE_CONFIRMATION" client
 * preference through the base class to decide whether to confirm, and opens the trade order
 * confirmation view model with the given parameters, returning its awaited result.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using System.Threading.Tasks;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Base;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ViewModels;

namespace SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations;

public class CashEquityOperationConfirmationService : OrderV2OperationConfirmationServiceBase, ICashEquityOperationConfirmationService
{
    private readonly IExtendedMvxNavigationService _navigationService;

    public CashEquityOperationConfirmationService(IClientPreferencesRepository clientPreferencesRepository, IExtendedMvxNavigationService navigationService)
        : base(clientPreferencesRepository)
    {
        _navigationService = navigationService;
    }

    /// <summary>
    /// Preference key read by the base ShouldAskConfirmation; changing it detaches this service
    /// from any value already saved under the old key.
    /// </summary>
    protected override string ConfirmationClientPreferencesKey => "TRADE_CONFIRMATION";

    public Task<ITradeOrderV2ConfirmationResult> NavigateToConfirmation(ITradeOrderV2ConfirmationViewModelParams parameters)
        => _navigationService.Navigate<TradeOrderV2ConfirmationViewModel, ITradeOrderV2ConfirmationViewModelParams, ITradeOrderV2ConfirmationResult>(parameters);
}
