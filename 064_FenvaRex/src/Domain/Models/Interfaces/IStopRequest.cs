/*
 * Adds an optional trailing distance and trigger-level calculation value to a stop request.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IStopRequest : IStopLimitRequest
    {
        decimal? TrailingDistance { get; }

        decimal? TriggerLevelCalculationValue { get; }
    }
}
