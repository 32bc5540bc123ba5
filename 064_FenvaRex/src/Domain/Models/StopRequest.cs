/*
 * Stop request that adds to the shared fields an optional trigger-level calculation type and value
 * and an optional trailing distance. All three are nullable, so a request may carry an explicit
 * TriggerPrice, a calculation, both or neither. The constructor passes its parameters on to the
 * base in its own order, with orderId last.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class StopRequest : StopLimitRequest, IStopRequest
    {
        public StopRequest(Direction direction, OrderApplicability orderApplicability, DateTime? expiryDateTime, bool guaranteed,
            decimal quantity, decimal? triggerPrice, TriggerLevelCalculationType? triggerLevelCalculationType,
            decimal? triggerLevelCalculationValue, decimal? trailingDistance, int? orderId)
            : base(direction, orderApplicability, expiryDateTime, guaranteed, quantity, triggerPrice, orderId)
        {
            TriggerLevelCalculationType = triggerLevelCalculationType;
            TriggerLevelCalculationValue = triggerLevelCalculationValue;
            TrailingDistance = trailingDistance;
        }

        public TriggerLevelCalculationType? TriggerLevelCalculationType { get; }

        public decimal? TriggerLevelCalculationValue { get; }

        public decimal? TrailingDistance { get; }
    }
}
