/*
 * Extends the trade order message with details of the order's response: direction, type, market,
 * state, stop settings and original quantity.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base
{
    public interface ITradeOrderResponse : ITradeOrderMessage
    {
        Direction Direction { get; }
        OrderType OrderType { get; }
        /// <summary>
        /// This is the only member with a setter, so consumers can change approval after the
        /// response is created.
        /// </summary>
        bool IsApproved { get; set; }
        IMarket Market { get; }
        bool FromAdvancedTicked { get; }
        State State { get; }
        decimal? OriginalTradeQuantity { get; }
        bool TakeProfitSet { get; }
        bool StopLossSet { get; }
    }
}
