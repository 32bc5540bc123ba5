/*
 * Starts listening for updates tied to one transaction id; StopListening takes no id.
 */
#region

using System;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Services
{
    public interface IRfqV2UpdatesResponseHandler
    {
        void StartListening(Guid transactionId);

        void StopListening();
    }
}
