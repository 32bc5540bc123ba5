/*
 * Declares a factory that builds a knockout transaction option from a market and direction, with
 * an optional quantity, trigger-level calculation value and order id.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Options.Interfaces
{
    public interface IKnockoutTransactionOptionFactory
    {
        IKnockoutTransactionOption Create(
                IMarket market,
                Direction direction,
                decimal? quantity,
                decimal? triggerLevelCalculationValue,
                int? orderId = null);
    }
}
