using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Base;

namespace FenvaRex.Domain.Validators.Trade
{
    /// <summary>A trade's stop keeps the market's minimum distance from the price that closes it (a guaranteed stop: from the opening price).</summary>
    public class TradeStopValidator<T> : PriceDistanceValidatorBase<T> where T : IStopLimitProperties
    {
        public TradeStopValidator(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
            : base(propertiesFunc, tooLowMessage, tooHighMessage, zeroMessage)
        {
        }

        protected override bool IsStop => true;

        protected override decimal GetBound(T properties, bool below)
        {
            var closing = properties.Direction.ToOppositeDirection();
            var price = properties.Market.GetPriceForDirection(properties.Guaranteed ? properties.Direction : closing, properties.KnockoutLevel);
            var distance = properties.Market.CalculateMinDistanceValue(price, properties.Guaranteed);
            return below ? price - distance : price + distance;
        }
    }
}
