using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Base;

namespace FenvaRex.Domain.Validators.Trade
{
    /// <summary>A trade's limit keeps the market's minimum distance from the price that closes it.</summary>
    public class TradeLimitValidator<T> : PriceDistanceValidatorBase<T> where T : IStopLimitProperties
    {
        public TradeLimitValidator(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
            : base(propertiesFunc, tooLowMessage, tooHighMessage, zeroMessage)
        {
        }

        protected override bool IsStop => false;

        protected override decimal GetBound(T properties, bool below)
        {
            var closing = properties.Direction.ToOppositeDirection();
            var price = properties.Market.GetPriceForDirection(closing, properties.KnockoutLevel);
            var distance = properties.Market.CalculateMinDistanceValue(price);
            return below ? price - distance : price + distance;
        }
    }
}
