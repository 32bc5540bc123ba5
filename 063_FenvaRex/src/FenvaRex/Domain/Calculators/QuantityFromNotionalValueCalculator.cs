/*
 * Turns a notional amount into a tradable quantity. A buffer share is taken off, the FX factor is
 * applied, the result is divided by the market price for the direction, and the quantity is cut to
 * the market's quantity decimal places.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators
{
    public class QuantityFromNotionalValueCalculator
    {
        public decimal Calculate(decimal notionalValue, Direction direction, IMarket market, decimal fxConversion, decimal notionalBuffer)
        {
            var price = market.GetPriceForDirection(direction);
            // A zero or negative price yields 0 instead of dividing by it.
            if (price <= 0)
            {
                return 0;
            }

            // Example: notional 1000, buffer 0.02, FX 1.25, price 50 gives 1000 × 0.98 × 1.25 / 50
            // = 24.5.
            var quantity = notionalValue * (1 - notionalBuffer) * fxConversion / price;
            // Truncates toward zero and never rounds up, so with 0 quantity decimals 24.5 becomes
            // 24.
            return quantity.TruncateWithSpecifiedDecimalPlaces(market.QuantityDecimalPlaces);
        }
    }
}
