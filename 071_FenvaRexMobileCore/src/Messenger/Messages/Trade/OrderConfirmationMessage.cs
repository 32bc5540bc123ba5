/*
 * Messenger message that reports the result of updating an existing order or trade. It carries the
 * order type, state, instruction status, a translated reason and a title. All of them are set once
 * in the constructor and exposed read-only.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Domain.Enums;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Trade
{
    public class OrderConfirmationMessage : MvxMessage
    {
        public OrderType OrderType { get; }

        public State State { get; }

        /// <summary>
        /// The publishing observer casts this from the trade order's Status value.
        /// </summary>
        public InstructionStatusCode TradeOrderStatus { get; }

        public string Message { get; }

        public string Title { get; }

        public OrderConfirmationMessage(object sender, OrderType orderType, State state,
            InstructionStatusCode tradeOrderStatus, string message, string title) : base(sender)
        {
            OrderType = orderType;
            State = state;
            TradeOrderStatus = tradeOrderStatus;
            Message = message;
            Title = title;
        }
    }
}
