/*
 * Values a caller supplies to open the trade ticket: the market as an id and as an object, the
 * trade direction, the ticket source and the quantity.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Trade;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface INavigateToTradeTicketParams
    {
        MarketId MarketId { get; }

        IMarket Market { get; }

        Direction Direction { get; }

        TradeTicketV2Source TradeTicketSource { get; }

        decimal Quantity { get; }
    }
}
