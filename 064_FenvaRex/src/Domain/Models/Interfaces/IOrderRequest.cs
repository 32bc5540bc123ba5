namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IOrderRequest : IMarketHolder
    {
        decimal? TriggerPrice { get; }
    }
}
