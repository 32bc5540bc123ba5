/*
 * Generic factory for stop or limit requests. T must implement IStopLimitRequest, and the caller
 * picks the concrete type. Trigger and trailing values are optional, and orderId defaults to null
 * when it is omitted.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IStopLimitRequestFactory
    {
        T Create<T>(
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
            where T : IStopLimitRequest;
    }
}
