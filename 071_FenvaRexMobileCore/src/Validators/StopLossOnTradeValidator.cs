/*
 * Validates a stop-loss on a trade through the trade stop validator, and transaction mode decides
 * whether the rule runs. Its error messages quote the current market price for a direction, moved
 * by the market's minimum distance.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Trade;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public class StopLossOnTradeValidator : StopLossValidator
{
    /// <summary>
    /// Assigned only after the base constructor has registered the rules, so it is read later, when
    /// ShouldValidate runs during validation.
    /// </summary>
    private readonly TransactionMode _transactionMode;

    public StopLossOnTradeValidator(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider,
        TransactionMode mode
    ) : base(propertiesFunc, localizationProvider)
    {
        _transactionMode = mode;
    }

    protected override void AddStopPriceValidation(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider
    )
    {
        RuleFor(x => x.PriceValue)
            .SetValidator(new TradeStopValidator<IStopLossProperties>(propertiesFunc,
                () => MessageWithPriceDistanceAdjustment(propertiesFunc, localizationProvider, PriceErrorTooLowId,
                    Direction.Buy),
                () => MessageWithPriceDistanceAdjustment(propertiesFunc, localizationProvider, PriceErrorTooHighId,
                    Direction.Sell, adjustmentFactor: Subtract),
                () => localizationProvider[PriceErrorZeroValueId]))
            .When(ShouldValidate);
    }

    /// <summary>
    /// New mode checks any set stop price, Edit mode checks only when the properties are dirty and
    /// a price is set, and null properties or any other mode skip the rule.
    /// </summary>
    private bool ShouldValidate(IStopLossProperties p)
    {
        switch (_transactionMode)
        {
            case TransactionMode.New:
                return p?.PriceValue.HasValue == true;
            case TransactionMode.Edit:
                return p != null && p.IsDirty && p.PriceValue.HasValue;
        }

        return false;
    }

    private static string MessageWithPriceDistanceAdjustment(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider,
        string messageId,
        Direction direction,
        int adjustmentFactor = Add
    )
    {
        IStopLossProperties p = propertiesFunc();

        // A guaranteed stop takes the opposite direction's price, so too low uses the sell price
        // and too high uses the buy price, and the knockout level goes into the lookup. Example:
        // with a price of 100 and a distance of 2, too low shows 102 and too high shows 98.
        var priceForDirection = p.Market.GetPriceForDirection(
            p.Guaranteed ? direction.ToOppositeDirection() : direction, p.KnockoutLevel);
        var message = priceForDirection +
                      adjustmentFactor * p.Market.CalculateMinDistanceValue(priceForDirection, p.Guaranteed);
        return string.Format(localizationProvider[messageId], message.FromDecimalToString());
    }
}
