/*
 * Persists two portfolio preferences: advanced positions user and net views.
 */
namespace SOLRIRO.Portfolio.Application.Storage
{
    public interface IPortfolioStorage
    {
        bool AdvancedPositionsUser { get; set; }

        bool NetViews { get; set; }
    }
}
