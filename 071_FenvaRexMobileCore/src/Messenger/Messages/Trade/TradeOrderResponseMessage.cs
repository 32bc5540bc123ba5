/*
 * Holds the result of a trade or order request in two forms with the same ITradeOrderResponse
 * data. One is a messenger message that also records its sender; the other is a plain object
 * outside the messenger. Both copy every constructor argument into get-only properties, so
 * IsApproved is the only value that can change afterwards. OrderTransactionObserver receives the
 * message form and branches on its State.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Trade
{
    public class TradeOrderResponseMessage : MvxMessage, ITradeOrderResponse
    {
        /// <summary>
        /// TradeOrderResponse is the ITradeOrder whose Orders, Status and translated reasons
        /// handlers read. The other arguments describe the request that produced it.
        /// </summary>
        public TradeOrderResponseMessage(
            object sender, 
            ITradeOrder tradeOrder, 
            IMarket market,
            OrderType orderType,
            Direction direction, 
            bool fromAdvancedTicked,
            State state,
            bool takeProfitSet,
            bool stopLossSet,
            decimal? originalTradeQuantity = null) 
            : base(sender)
        {
            Direction = direction;
            FromAdvancedTicked = fromAdvancedTicked;
            Market = market;
            OrderType = orderType;
            TradeOrderResponse = tradeOrder;
            State = state;
            TakeProfitSet = takeProfitSet;
            StopLossSet = stopLossSet;
            OriginalTradeQuantity = originalTradeQuantity;
        }

        public Direction Direction { get; }

        public OrderType OrderType { get; }

        public ITradeOrder TradeOrderResponse { get; }

        /// <summary>
        /// Not assigned by the constructor, so it starts false until a handler sets it.
        /// </summary>
        public bool IsApproved { get; set; }

        public IMarket Market { get; }

        public bool FromAdvancedTicked { get; }
        
        public State State { get; }

        public bool TakeProfitSet { get; }

        public bool StopLossSet { get; }
        
        /// <summary>
        /// Null whenever the caller leaves out the optional constructor argument.
        /// </summary>
        public decimal? OriginalTradeQuantity { get; }
    }

    /// <summary>
    /// Same constructor and members as the message above, minus the sender. It does not derive from
    /// MvxMessage, so it cannot be published through the messenger as is.
    /// </summary>
    public class SuccessfulTransactionResponse : ITradeOrderResponse
    {
        public SuccessfulTransactionResponse(
            ITradeOrder tradeOrder,
            IMarket market,
            OrderType orderType,
            Direction direction,
            bool fromAdvancedTicked,
            State state,
            bool takeProfitSet,
            bool stopLossSet,
            decimal? originalTradeQuantity = null)
        {
            Direction = direction;
            FromAdvancedTicked = fromAdvancedTicked;
            Market = market;
            OrderType = orderType;
            TradeOrderResponse = tradeOrder;
            State = state;
            TakeProfitSet = takeProfitSet;
            StopLossSet = stopLossSet;
            OriginalTradeQuantity = originalTradeQuantity;
        }

        public Direction Direction { get; }

        public OrderType OrderType { get; }

        public ITradeOrder TradeOrderResponse { get; }

        public bool IsApproved { get; set; }

        public IMarket Market { get; }

        public bool FromAdvancedTicked { get; }
        
        public State State { get; }
        
        public bool TakeProfitSet { get; }
        
        public bool StopLossSet { get; }
        
        public decimal? OriginalTradeQuantity { get; }
    }
}
