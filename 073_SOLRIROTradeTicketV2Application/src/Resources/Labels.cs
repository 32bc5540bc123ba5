/*
 * Label keys whose values equal their own constant names through nameof.
 */
namespace SOLRIRO.TradeTicketV2.Application.Resources;

public static class Labels
{
    public const string TradeTicketMarketOrderPO_EstimatedValue = nameof(TradeTicketMarketOrderPO_EstimatedValue);
}
