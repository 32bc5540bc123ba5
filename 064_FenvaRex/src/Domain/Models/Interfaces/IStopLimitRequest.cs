/*
 * Common request shape for stops and limits: direction, a required quantity and an optional
 * trigger price.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IStopLimitRequest
    {
        Direction Direction { get; }

        decimal Quantity { get; }

        decimal? TriggerPrice { get; }
    }
}
