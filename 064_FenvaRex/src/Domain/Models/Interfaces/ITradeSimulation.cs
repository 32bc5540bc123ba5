/*
 * Outcome of a simulated trade: success and red-state flags, an adjust value, required margin and
 * pip point value.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradeSimulation
    {
        bool IsSuccessful { get; }

        bool IsRedState { get; }

        decimal AdjustValue { get; }

        Money MarginRequired { get; }

        Money PipPoint { get; }
    }
}
