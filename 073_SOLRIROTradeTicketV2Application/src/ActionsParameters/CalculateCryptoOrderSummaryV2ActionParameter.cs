/*
 * Carries the inputs for calculating a crypto order summary: the market, the trade direction, an
 * optional quantity and how that quantity is to be read, all set once in the constructor and
 * exposed as read-only properties.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class CalculateCryptoOrderSummaryV2ActionParameter : ICalculateCryptoOrderSummaryV2ActionParameter
{
    public CalculateCryptoOrderSummaryV2ActionParameter(IMarket market, Direction direction, decimal? quantity, MarketOrderQuantityType marketOrderQuantityType)
    {
        Market = market;
        Direction = direction;
        Quantity = quantity;
        MarketOrderQuantityType = marketOrderQuantityType;
    }

    public IMarket Market { get; }
    public Direction Direction { get; }
    public decimal? Quantity { get; }
    public MarketOrderQuantityType MarketOrderQuantityType { get; }
}
