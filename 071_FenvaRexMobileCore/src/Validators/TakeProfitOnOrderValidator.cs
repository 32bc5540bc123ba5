/*
 * Validates a take-profit attached to a pending order with the order limit validator. Its messages
 * quote the order price shifted by the market's minimum distance.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Order;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public class TakeProfitOnOrderValidator : TakeProfitValidator
{
    public TakeProfitOnOrderValidator(Func<ITakeProfitProperties> properties,
        ILocalizationProvider localizationProvider
    ) : base(properties, localizationProvider)
    {
    }

    protected override void AddLimitPriceValidation(Func<ITakeProfitProperties> properties,
        ILocalizationProvider localizationProvider
    )
    {
        // Checked only when both the limit price and the order price are set.
        RuleFor(x => x.PriceValue)
            .SetValidator(new OrderLimitValidator<ITakeProfitProperties>(properties,
                () => MessageWitPriceDistanceAdjustment(properties, localizationProvider, PriceErrorTooLowId,
                    Direction.Sell),
                () => MessageWitPriceDistanceAdjustment(properties, localizationProvider, PriceErrorTooHighId,
                    Direction.Buy, Subtract),
                () => localizationProvider[PriceErrorZeroValueId]))
            .When(x => x.PriceValue.HasValue && x.OrderPrice.HasValue);
    }

    private static string MessageWitPriceDistanceAdjustment(Func<ITakeProfitProperties> propertiesFunc,
        ILocalizationProvider localizationProvider,
        string messageId,
        Direction direction,
        int adjustmentFactor = Add
    )
    {
        // Unlike the stop-loss counterpart, the distance here is computed without a guaranteed
        // flag. Example: an order price of 50 with a distance of 0.5 gives 50.5 for too low and
        // 49.5 for too high.
        ITakeProfitProperties p = propertiesFunc();

        var orderPriceValue = p.OrderPrice.Value;
        var message = orderPriceValue +
                      adjustmentFactor * p.Market.CalculateMinDistanceValue(orderPriceValue);
        return string.Format(localizationProvider[messageId], message.FromDecimalToString());
    }
}
