/*
 * Validates a take-profit on a trade through the trade limit validator, and transaction mode
 * decides whether the rule runs. Its messages are built from the current market price for a
 * direction, moved by the minimum distance.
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

public class TakeProfitOnTradeValidator : TakeProfitValidator
{
    /// <summary>
    /// Set after the base constructor registers the rules, and read only when ShouldValidate runs.
    /// </summary>
    private readonly TransactionMode _transactionMode;

    public TakeProfitOnTradeValidator(Func<ITakeProfitProperties> properties, ILocalizationProvider localizationProvider,
        TransactionMode mode
    ) : base(properties, localizationProvider)
    {
        _transactionMode = mode;
    }

    protected override void AddLimitPriceValidation(Func<ITakeProfitProperties> properties,
        ILocalizationProvider localizationProvider
    )
    {
        RuleFor(x => x.PriceValue)
            .SetValidator(new TradeLimitValidator<ITakeProfitProperties>(properties,
                () => MessageWitPriceDistanceAdjustment(properties, localizationProvider, PriceErrorTooLowId,
                    Direction.Sell),
                () => MessageWitPriceDistanceAdjustment(properties, localizationProvider, PriceErrorTooHighId,
                    Direction.Buy, Subtract),
                () => localizationProvider[PriceErrorZeroValueId]))
            .When(ShouldValidate);
    }

    /// <summary>
    /// New mode validates any set price, Edit mode validates only a dirty, set price, and null
    /// properties or other modes skip the rule.
    /// </summary>
    private bool ShouldValidate(ITakeProfitProperties p)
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

    private static string MessageWitPriceDistanceAdjustment(Func<ITakeProfitProperties> propertiesFunc,
        ILocalizationProvider localizationProvider,
        string messageId,
        Direction direction,
        int adjustmentFactor = Add
    )
    {
        ITakeProfitProperties p = propertiesFunc();

        // Too low uses the sell price plus the distance and too high uses the buy price minus it,
        // with no direction swap. Example: a sell price of 100 with a distance of 2 gives 102.
        var priceForDirection = p.Market.GetPriceForDirection(direction, p.KnockoutLevel);
        var message = priceForDirection +
                      adjustmentFactor * p.Market.CalculateMinDistanceValue(priceForDirection);
        return string.Format(localizationProvider[messageId], message.FromDecimalToString());
    }
}
