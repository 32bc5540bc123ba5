using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    /// <summary>The platform's in-app review prompt; told of each positive user action (the platform decides whether to ask for a review).</summary>
    public interface IInAppReviewService
    {
        Task HandlePositiveAction();
    }
}
