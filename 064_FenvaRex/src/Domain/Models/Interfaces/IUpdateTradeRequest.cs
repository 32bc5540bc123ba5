namespace FenvaRex.Domain.Models.Interfaces
{
    /// <summary>A change to the stop and limit orders of an open position.</summary>
    public interface IUpdateTradeRequest : ITradeRequest
    {
        int OrderId { get; }
    }
}
