/*
 * Starts and stops listening for removed-order responses.
 */
namespace SOLRIRO.TradeTicketV2.Application.Services.Interfaces
{
    public interface IOrderV2RemovedResponseHandler
    {
        void StartListening();

        void StopListening();
    }
}
