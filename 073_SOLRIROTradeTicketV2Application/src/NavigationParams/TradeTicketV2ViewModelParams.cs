/*
 * Navigation parameters for opening the trade ticket: the market, the trade direction and an
 * optional quantity.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.NavigationParams;

public class TradeTicketV2ViewModelParams : ITradeTicketV2ViewModelParams
{
    public TradeTicketV2ViewModelParams(IMarket market, Direction direction, decimal? quantity)
    {
        Market = market;
        Direction = direction;
        Quantity = quantity;
    }

    public IMarket Market { get; }

    public Direction Direction { get; }

    /// <summary>
    /// Null when no quantity is given up front.
    /// </summary>
    public decimal? Quantity { get; }
}
