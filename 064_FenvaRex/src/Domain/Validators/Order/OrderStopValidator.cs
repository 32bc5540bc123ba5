/*
 * Stop-distance check for orders: like the order limit check, but the minimum distance also
 * depends on whether the stop is guaranteed.
 */
using System;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Base;

namespace FenvaRex.Domain.Validators.Order
{
    public class OrderStopValidator<T> : PriceDistanceValidatorBase<T> where T : IStopLimitProperties
    {
        public OrderStopValidator(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
            : base(propertiesFunc, tooLowMessage, tooHighMessage, zeroMessage)
        {
        }

        protected override bool IsStop => true;

        protected override decimal GetBound(T properties, bool below)
        {
            var price = properties.OrderPrice.GetValueOrDefault();
            // Passing Guaranteed lets the market return a different minimum distance for
            // guaranteed stops; a missing OrderPrice is treated as 0.
            var distance = properties.Market.CalculateMinDistanceValue(price, properties.Guaranteed);
            return below ? price - distance : price + distance;
        }
    }
}
