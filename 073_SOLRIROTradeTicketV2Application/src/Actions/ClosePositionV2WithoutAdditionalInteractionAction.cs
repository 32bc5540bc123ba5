/*
 * Supplies the silent position-close variant of the base trade action. The base class holds the
 * request factory and the data service, and this type only fixes the order session type that goes
 * with the parameters into PlaceTradeAsync.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.TradeTicketV2.Application.Actions.Base;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class ClosePositionV2WithoutAdditionalInteractionAction : PlaceTradeV2ActionBase,
    IClosePositionV2WithoutAdditionalInteractionAction
{
    /// <summary>
    /// Both dependencies go straight to the base class, and nothing is stored here.
    /// </summary>
    public ClosePositionV2WithoutAdditionalInteractionAction(
        ITradeRequestV2Factory tradeRequestV2Factory,
        ITradeDataService tradeDataService)
        : base(tradeRequestV2Factory, tradeDataService)   {
    }

    /// <summary>
    /// Returns the base call's task without awaiting it, so the order response comes straight from
    /// PlaceTradeAsync.
    /// </summary>
    protected override Task<IPlaceOrderV2Response> Execute(IPlaceTradeV2ActionParams parameter, CancellationToken cancellationToken = default) =>
        PlaceTradeAsync(parameter, global::FenvaRex.Mobile.Core.Enums.TradeV2.OrderV2SessionType.SilentClosePosition);
}
