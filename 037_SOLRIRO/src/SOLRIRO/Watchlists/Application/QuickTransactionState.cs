/*
 * Steps a quick-trade row moves through, including confirmation, progress, result and quote.
 */
namespace SOLRIRO.Watchlists.Application
{
    public enum QuickTransactionState
    {
        NotStarted = 0,
        Confirmation = 1,
        InProgress = 2,
        Successful = 3,
        Failed = 4,
        Quote = 5
    }
}
