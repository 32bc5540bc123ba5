using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    /// <summary>A stop or limit order attached to a trade or order.</summary>
    public interface IStopLimitRequest
    {
        Direction Direction { get; }

        decimal Quantity { get; }

        decimal? TriggerPrice { get; }
    }
}
