/*
 * Adds the market id and trade ticket type to the common transaction prepare parameters.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface ITradeOrderPrepareParams : ITransactionPrepareParams
    {
        public MarketId MarketId { get; }
        public TradeTicketType TicketType { get; }
    }
}
