/*
 * Makes a take-profit option selectable. SetInitialValues seeds the direction, the optional order
 * id, the price, the quantity and the selected flag in one call. Unlike the stop-loss variant, it
 * has no type or trailing settings.
 */
using System.Runtime.CompilerServices;

using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;

namespace FenvaRex.Mobile.Core.Options.Interfaces {
    public interface ITakeProfitSelectableTransactionOption : ISelectableTransactionLimitOption, ITakeProfitProperties {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetInitialValues(Direction direction, int? orderId, decimal? price, decimal? quantity, bool isSelected);
    }
}
