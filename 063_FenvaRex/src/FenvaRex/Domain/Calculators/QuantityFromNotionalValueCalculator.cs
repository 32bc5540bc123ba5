using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators
{
    /// <summary>
    /// The quantity a notional value (in account currency) buys: the value less its buffer share, converted into the
    /// market's currency, over the market's price for the direction, cut to the market's quantity decimal places.
    /// </summary>
    public class QuantityFromNotionalValueCalculator
    {
        public decimal Calculate(decimal notionalValue, Direction direction, IMarket market, decimal fxConversion, decimal notionalBuffer)
        {
            var price = market.GetPriceForDirection(direction);
            if (price <= 0)
            {
                return 0;
            }

            var quantity = notionalValue * (1 - notionalBuffer) * fxConversion / price;
            return quantity.TruncateWithSpecifiedDecimalPlaces(market.QuantityDecimalPlaces);
        }
    }
}
