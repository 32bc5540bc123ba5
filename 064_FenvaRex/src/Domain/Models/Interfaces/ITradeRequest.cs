namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradeRequest : IMarketHolder
    {
    }
}
