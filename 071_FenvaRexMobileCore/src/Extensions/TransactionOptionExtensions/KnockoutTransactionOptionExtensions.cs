/*
 * Decides whether a knockout request is needed: true only when the option is non-null and its
 * TriggerLevelCalculationValue has a value.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.TransactionOptionExtensions
{
    public static class KnockoutTransactionOptionExtensions
    {
        public static bool ShouldCreateKnockoutRequest(this IKnockoutTransactionOption knockoutTransactionOption)
        {
            return knockoutTransactionOption is not null
                && knockoutTransactionOption.TriggerLevelCalculationValue.HasValue;
        }
    }
}
