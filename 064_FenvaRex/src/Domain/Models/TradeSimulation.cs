/*
 * Immutable outcome of simulating a trade: success and red-state flags, a price adjustment value,
 * and the required margin and pip value as Money.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class TradeSimulation : ITradeSimulation
    {
        /// <summary>
        /// Shared default with both flags false, zero adjustment and Money.Empty amounts, for use
        /// where no simulation result exists.
        /// </summary>
        public static readonly TradeSimulation Empty = new TradeSimulation(false, false, 0m, Money.Empty, Money.Empty);

        public TradeSimulation(bool isSuccessful, bool isRedState, decimal adjustValue, Money marginRequired, Money pipPoint)
        {
            IsSuccessful = isSuccessful;
            IsRedState = isRedState;
            AdjustValue = adjustValue;
            MarginRequired = marginRequired;
            PipPoint = pipPoint;
        }

        public bool IsSuccessful { get; }

        public bool IsRedState { get; }

        public decimal AdjustValue { get; }

        public Money MarginRequired { get; }

        public Money PipPoint { get; }
    }
}
