/*
 * Builds limit or stop requests through one generic method, with the requested interface type
 * deciding which concrete model is created. Limit requests take only the shared fields, while stop
 * requests also take the trigger-level calculation and trailing values.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories
{
    public class StopLimitRequestFactory : IStopLimitRequestFactory
    {
        public T Create<T>(
            Direction direction,
            OrderApplicability orderApplicability,
            DateTime? expiryDateTime,
            bool guaranteed,
            decimal quantity,
            decimal? triggerPrice,
            TriggerLevelCalculationType? triggerLevelCalculationType,
            decimal? triggerLevelCalculationValue,
            decimal? pointsForTrailing,
            int? orderId = null)
            where T : IStopLimitRequest
        {
            // Any T that is ILimitRequest or derives from it gets a LimitRequest, and the
            // trigger-calculation and trailing arguments are dropped. Every other T,
            // IStopLimitRequest itself included, gets a StopRequest.
            IStopLimitRequest request = typeof(ILimitRequest).IsAssignableFrom(typeof(T))
                ? new LimitRequest(direction, orderApplicability, expiryDateTime, guaranteed, quantity, triggerPrice, orderId)
                : new StopRequest(direction, orderApplicability, expiryDateTime, guaranteed, quantity, triggerPrice,
                    triggerLevelCalculationType, triggerLevelCalculationValue, pointsForTrailing, orderId);
            // The cast throws an InvalidCastException when the built object does not implement T.
            return (T)request;
        }
    }
}
