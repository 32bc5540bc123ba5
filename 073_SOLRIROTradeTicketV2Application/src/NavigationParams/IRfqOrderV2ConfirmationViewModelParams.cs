namespace SOLRIRO.TradeTicketV2.Application.NavigationParams;

/// <summary>
/// Parameters of the request-for-quote order confirmation; it carries the values of the shared confirmation parameters.
/// </summary>
public interface IRfqOrderV2ConfirmationViewModelParams : ITradeOrderV2ConfirmationViewModelParamsBase
{
}
