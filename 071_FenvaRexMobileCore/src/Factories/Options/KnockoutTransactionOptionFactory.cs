/*
 * Builds a knockout transaction option in two steps: Create constructs an empty option, then the
 * private SetInitialValues passes market, direction, quantity, trigger-level value and optional
 * order id to the option's own SetInitialValues.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Options;
using FenvaRex.Mobile.Core.Options.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Factories.Options;

[ManualIoCRegistration]
[SingleInstanceIoCRegistration]
public class KnockoutTransactionOptionFactory : IKnockoutTransactionOptionFactory
{
    public IKnockoutTransactionOption Create(
        IMarket market,
        Direction direction,
        decimal? quantity,
        decimal? triggerLevelCalculationValue,
        int? orderId = null)
    {
        var option = new KnockoutTransactionOption();
        SetInitialValues(option, market, direction, quantity, triggerLevelCalculationValue, orderId);

        return option;
    }

    private void SetInitialValues(IKnockoutTransactionOption option,
        IMarket market,
        Direction direction,
        decimal? quantity,
        decimal? triggerLevelCalculationValue,
        int? orderId = null)
    {
        // The option's method takes orderId third, ahead of quantity and trigger value, so the
        // argument order differs from this factory's parameter order.
        option.SetInitialValues(market, direction, orderId, quantity, triggerLevelCalculationValue);
    }
}
