using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

/// <summary>
/// Action params for placing RFQ order via V2 order
/// </summary>
public interface IPlaceRfqOrderV2ActionParams : IPlaceOrderV2ActionParamsBase
{
}
