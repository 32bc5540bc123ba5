namespace SOLRIRO.TradeTicketV2.Application.Resources
{
    /// <summary>The localization keys the code names through this class; a key's text is the key itself.</summary>
    public static class Labels
    {
        public const string TradeTicketMarketOrderPO_EstimatedValue = nameof(TradeTicketMarketOrderPO_EstimatedValue);
    }
}
