/*
 * Converts server order and position values into what the client shows for a market: direction,
 * formatted price, plain price and knockout price.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Adapter.Service.Interfaces
{
    public interface ITransactionService
    {
        Direction GetDirection(Direction direction, IMarket market);

        IFormattedDecimal GetFormattedPrice(decimal? price, IMarket market, decimal? knockoutLevel = null);

        decimal? GetPrice(decimal? price, IMarket market, string orderId);

        decimal GetKnockoutPrice(decimal price, decimal knockoutLevel, IMarket market);
    }
}
