/*
 * Places a market trade through the base class placement, optionally after a confirmation screen.
 * When the confirmation service says no confirmation is needed, the trade is placed immediately
 * with the default V2 session type and no change to the timeout handling; otherwise the screen
 * receives a callback that performs the same placement.
 */
using SOLRIRO.TradeTicketV2.Application.Actions.Base;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class PlaceTradeV2Action(ITradeRequestV2Factory tradeRequestV2Factory,
                                ITradeDataService tradeDataService,
                                ITradeOrderConfirmationV2ParamsFactory tradeOrderConfirmationParamsFactory,
                                ICashEquityOperationConfirmationService cashEquityOperationConfirmationService) : PlaceTradeV2ActionBase(tradeRequestV2Factory, tradeDataService),
                                         IPlaceTradeV2Action
{
    private readonly ITradeOrderConfirmationV2ParamsFactory _tradeOrderConfirmationParamsFactory = tradeOrderConfirmationParamsFactory;
    private readonly ICashEquityOperationConfirmationService _cashEquityOperationConfirmationService = cashEquityOperationConfirmationService;

    /// <summary>
    /// The confirmation outcome is not inspected: whatever response the confirmation result carries
    /// is returned, including when the user cancels.
    /// </summary>
    protected override async Task<IPlaceOrderV2Response> Execute(IPlaceTradeV2ActionParams parameter,
                                                                  CancellationToken cancellationToken = default)
    {
        if (!await _cashEquityOperationConfirmationService.ShouldAskConfirmation())
        {
            return await PlaceTradeAsync(parameter);
        }

        ITradeOrderV2ConfirmationViewModelParams confirmationScreenParams =
            _tradeOrderConfirmationParamsFactory.Create(parameter, () => PlaceTradeAsync(parameter));

        var confirmationResult = await _cashEquityOperationConfirmationService.NavigateToConfirmation(confirmationScreenParams);

        return confirmationResult.PlaceOrderV2Response;
    }
}
