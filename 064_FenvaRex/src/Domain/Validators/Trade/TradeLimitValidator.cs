/*
 * Limit-distance check for open trades, measured from the market's current price instead of an
 * order price; the trade stop check reuses this GetBound by overriding IsStop.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Base;

namespace FenvaRex.Domain.Validators.Trade
{
    public class TradeLimitValidator<T> : PriceDistanceValidatorBase<T> where T : IStopLimitProperties
    {
        public TradeLimitValidator(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
            : base(propertiesFunc, tooLowMessage, tooHighMessage, zeroMessage)
        {
        }

        protected override bool IsStop => false;

        protected override decimal GetBound(T properties, bool below)
        {
            // Always false for limits; for the stop subclass it follows the Guaranteed flag.
            var guaranteed = IsStop && properties.Guaranteed;
            var closing = properties.Direction.ToOppositeDirection();
            // Normally uses the closing side's price, for example the Sell price for a Buy trade;
            // a guaranteed stop uses the trade's own direction instead. The knockout level is also
            // passed to the price lookup.
            var price = properties.Market.GetPriceForDirection(guaranteed ? properties.Direction : closing, properties.KnockoutLevel);
            var distance = properties.Market.CalculateMinDistanceValue(price, guaranteed);
            return below ? price - distance : price + distance;
        }
    }
}
