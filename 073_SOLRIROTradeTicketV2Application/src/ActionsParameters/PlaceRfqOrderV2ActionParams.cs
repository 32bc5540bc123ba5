/*
 * Parameters for placing an RFQ order, adding nothing to the shared base beyond its constructor.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Base;
using FenvaRex.Mobile.Core.Enums;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class PlaceRfqOrderV2ActionParams : PlaceOrderV2ActionParamsBase, IPlaceRfqOrderV2ActionParams
{

    /// <summary>
    /// Passes null as the final base argument, the slot that the stop-limit parameters fill with
    /// their order summary object.
    /// </summary>
    public PlaceRfqOrderV2ActionParams(Guid transactionId, IMarket market, Direction direction, decimal quantity, TransactionTypeV2 transactionType) :
        base(transactionId, market, direction, quantity, transactionType, null)
    {
    }
}
