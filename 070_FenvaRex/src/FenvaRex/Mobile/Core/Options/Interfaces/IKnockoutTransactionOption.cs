/*
 * A knockout option that is also a stop/limit property set with dirty tracking. It exposes
 * trigger-level calculation values and is seeded through SetInitialValues.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;

namespace FenvaRex.Mobile.Core.Options.Interfaces;

public interface IKnockoutTransactionOption : IStopLimitProperties, IDirtyStateOwner
{
    TriggerLevelCalculationType TriggerLevelCalculationType { get; }

    decimal? TriggerLevelCalculationValue { get; }

    decimal? TriggerPrice { get; }

    int? OrderId { get; }

    void SetInitialValues(IMarket market, Direction direction, int? orderId, decimal? quantity, decimal? triggerLevelCalculationValue);
}
