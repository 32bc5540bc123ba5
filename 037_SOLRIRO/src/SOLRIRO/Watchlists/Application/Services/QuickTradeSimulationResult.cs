/*
 * Immutable outcome of a trade simulation: the success flag and the adjust value are both set
 * once, in the constructor.
 */
namespace SOLRIRO.Watchlists.Application.Services
{
    public class QuickTradeSimulationResult
    {
        public QuickTradeSimulationResult(bool isSuccessful, decimal adjustValue)
        {
            IsSuccessful = isSuccessful;
            AdjustValue = adjustValue;
        }

        public bool IsSuccessful { get; }

        public decimal AdjustValue { get; }
    }
}
