/*
 * Starts and stops a global listener for order responses.
 */
namespace SOLRIRO.TradeTicketV2.Application.Services.Interfaces
{
    public interface IOrdersV2GlobalResponseHandler
    {
        void StartListening();

        void StopListening();
    }
}
