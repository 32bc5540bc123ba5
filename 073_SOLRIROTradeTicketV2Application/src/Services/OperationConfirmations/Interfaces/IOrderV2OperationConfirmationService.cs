/*
 * Asynchronously decides whether an order operation should ask the user for confirmation.
 */
using System.Threading.Tasks;

namespace SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces
{
    public interface IOrderV2OperationConfirmationService
    {
        Task<bool> ShouldAskConfirmation();
    }
}
