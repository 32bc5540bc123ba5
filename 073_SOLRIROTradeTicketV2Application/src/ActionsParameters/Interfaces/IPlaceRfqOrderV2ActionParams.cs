/*
 * RFQ order parameters; adds nothing to IPlaceOrderV2ActionParamsBase.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

public interface IPlaceRfqOrderV2ActionParams : IPlaceOrderV2ActionParamsBase
{
}
