/*
 * Extends the confirmation check with navigation to a cash equity confirmation screen, which takes
 * the given parameters and completes with a confirmation result.
 */
#region

using System.Threading.Tasks;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces
{
    public interface ICashEquityOperationConfirmationService : IOrderV2OperationConfirmationService
    {
        Task<ITradeOrderV2ConfirmationResult> NavigateToConfirmation(
            ITradeOrderV2ConfirmationViewModelParams parameters);
    }
}
