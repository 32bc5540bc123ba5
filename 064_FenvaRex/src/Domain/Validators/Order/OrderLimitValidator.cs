/*
 * Limit-distance check for orders: the bound is the order's own price shifted by the market's
 * minimum distance.
 */
using System;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Base;

namespace FenvaRex.Domain.Validators.Order
{
    public class OrderLimitValidator<T> : PriceDistanceValidatorBase<T> where T : IStopLimitProperties
    {
        public OrderLimitValidator(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
            : base(propertiesFunc, tooLowMessage, tooHighMessage, zeroMessage)
        {
        }

        protected override bool IsStop => false;

        protected override decimal GetBound(T properties, bool below)
        {
            // A missing OrderPrice becomes 0. With price 100 and minimum distance 2, the bound is
            // 98 when the limit must be below and 102 when it must be above.
            var price = properties.OrderPrice.GetValueOrDefault();
            var distance = properties.Market.CalculateMinDistanceValue(price);
            return below ? price - distance : price + distance;
        }
    }
}
