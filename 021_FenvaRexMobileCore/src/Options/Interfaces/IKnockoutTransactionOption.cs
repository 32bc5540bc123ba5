/*
 * Extends the stop/limit properties with knockout trigger settings. These are the trigger level
 * calculation type, a nullable calculation value, a nullable trigger price and an optional order
 * id.
 */
using System.Runtime.CompilerServices;

using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;

namespace FenvaRex.Mobile.Core.Options.Interfaces {
    public interface IKnockoutTransactionOption : IStopLimitProperties {
        TriggerLevelCalculationType TriggerLevelCalculationType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal? TriggerLevelCalculationValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal? TriggerPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        int? OrderId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The interface has no setters, so SetInitialValues is the only member here that seeds
        /// market, direction, order id, quantity and calculation value, and it sets them together
        /// in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetInitialValues(FenvaRex.Domain.Models.Interfaces.IMarket market, Direction direction, int? orderId, decimal? quantity, decimal? triggerLevelCalculationValue);
    }
}
