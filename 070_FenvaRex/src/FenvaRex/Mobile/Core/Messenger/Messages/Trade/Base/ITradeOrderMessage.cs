/*
 * Message contract carrying the trade-order result it announces.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;

public interface ITradeOrderMessage
{
    ITradeOrder TradeOrderResponse { get; }
}
