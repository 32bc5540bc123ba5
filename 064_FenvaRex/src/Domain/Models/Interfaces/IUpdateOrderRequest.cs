namespace FenvaRex.Domain.Models.Interfaces
{
    /// <summary>A change to a working order.</summary>
    public interface IUpdateOrderRequest : IOrderRequest
    {
        int OrderId { get; }
    }
}
