/*
 * Display data for a market status: icon key, title and description.
 */
namespace SOLRIRO.Markets.Contracts.PresentationObjects
{
    public interface IMarketStatusPO
    {
        string IconKey { get; }

        string Title { get; }

        string Description { get; }
    }
}
