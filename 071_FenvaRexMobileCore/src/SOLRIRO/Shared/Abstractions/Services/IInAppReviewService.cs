/*
 * Tells the review service that the user completed a positive action.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    public interface IInAppReviewService
    {
        Task HandlePositiveAction();
    }
}
