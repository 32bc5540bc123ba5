/*
 * Messenger message that copies the sell and buy orders out of a two-order close result and adds
 * the market. The result object must be non-null when it is passed in.
 */
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Positions
{
    public class MultiDirectionPositionCloseResponseMessage : MvxMessage, ICloseResponseMessageBase
    {
        public MultiDirectionPositionCloseResponseMessage(object sender, MultiDirectionClosePositionResponse tradeOrderResponses, IMarket market) : base(sender)
        {
            SellTradeOrder = tradeOrderResponses.SellTradeOrder;
            BuyTradeOrder = tradeOrderResponses.BuyTradeOrder;
            Market = market;
        }

        public ITradeOrder SellTradeOrder { get; }
        public ITradeOrder BuyTradeOrder { get; }
        public IMarket Market { get; }

        /// <summary>
        /// Success requires both orders to report a successful close. Both orders must be non-null
        /// when this is read.
        /// </summary>
        public bool IsSuccessful => SellTradeOrder.IsSuccessfullyClosed && BuyTradeOrder.IsSuccessfullyClosed;
    }
}
