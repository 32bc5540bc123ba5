/*
 * Holds a settable status to show for a market that cannot be traded, or null.
 */
namespace SOLRIRO.Markets.Contracts.PresentationObjects
{
    public interface IMarketStatusPresenter
    {
        IMarketStatusPO? NonTradableMarketStatusPO { get; set; }
    }
}
