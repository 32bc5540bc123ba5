/*
 * Validates a stop-loss attached to a pending order, adding a stop-price rule on top of the shared
 * market and trailing rules. The order stop validator performs the check, and its too-low and
 * too-high messages quote the order price shifted by the market's minimum distance.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Order;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public class StopLossOnOrderValidator : StopLossValidator
{
    public StopLossOnOrderValidator(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider
    ) : base(propertiesFunc, localizationProvider)
    {
    }

    protected override void AddStopPriceValidation(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider
    )
    {
        // Applies only when both a stop price and an order price are set, and the messages are
        // passed as functions that read the current properties when called.
        RuleFor(x => x.PriceValue)
            .SetValidator(new OrderStopValidator<IStopLossProperties>(propertiesFunc,
                () => MessageWitPriceDistanceAdjustment(propertiesFunc, localizationProvider, PriceErrorTooLowId,
                    Direction.Buy),
                () => MessageWitPriceDistanceAdjustment(propertiesFunc, localizationProvider, PriceErrorTooHighId,
                    Direction.Sell, adjustmentFactor: Subtract),
                () => localizationProvider[PriceErrorZeroValueId]))
            .When(x => x.PriceValue.HasValue && x.OrderPrice.HasValue);
    }

    private static string MessageWitPriceDistanceAdjustment(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider,
        string messageId,
        Direction direction,
        int adjustmentFactor = Add
    )
    {
        // Example: an order price of 100 with a minimum distance of 2 gives 102 in the too-low
        // message (Add) and 98 in the too-high message (Subtract), and the guaranteed flag feeds
        // the distance calculation.
        IStopLossProperties p = propertiesFunc();

        var orderPriceValue = p.OrderPrice.Value;
        var message = orderPriceValue +
                      adjustmentFactor * p.Market.CalculateMinDistanceValue(orderPriceValue, p.Guaranteed);
        return string.Format(localizationProvider[messageId], message.FromDecimalToString());
    }
}
