/*
 * Messenger message that carries an order change for an RFQ update, plus a flag telling whether
 * the request was rejected; the flag defaults to false.
 */
using FenvaRex.Domain.ChangesNotifications;
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.TradeTicketV2.Application.Messages
{
    public class RfqV2UpdateResponseArriveMessage : MvxMessage
    {
        public OrderV2Change Change { get; }
        public bool RequestIsRejected { get; }

        public RfqV2UpdateResponseArriveMessage(object sender, OrderV2Change change, bool requestIsRejected = false) : base(sender)
        {
            Change = change;
            RequestIsRejected = requestIsRejected;
        }
    }
}
