/*
 * Holds the shared take-profit rules: the market must be present and priced at least once, and
 * only then does the subclass's limit-price rule apply.
 */
using System;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public abstract class TakeProfitValidator : AbstractValidator<ITakeProfitProperties>
{
    protected const string PriceErrorTooLowId = "PriceErrorTooLow";
    protected const string PriceErrorTooHighId = "PriceErrorTooHigh";
    protected const string PriceErrorZeroValueId = "PriceZero";

    protected const int Add = 1;
    protected const int Subtract = -1;


    /// <summary>
    /// Invoked from the base constructor, before the subclass constructor body runs.
    /// </summary>
    protected abstract void AddLimitPriceValidation(Func<ITakeProfitProperties> properties,
        ILocalizationProvider localizationProvider
    );

    protected TakeProfitValidator(Func<ITakeProfitProperties> properties, ILocalizationProvider localizationProvider)
    {
        // The Stop cascade skips the Must check when the market is null.
        RuleFor(x => x.Market)
            .Cascade(CascadeMode.Stop)
            .NotNull()
            .Must(x => x.MarketPriceUpdatedAtLeastOnce);

        When(x => x.Market != null, () => { AddLimitPriceValidation(properties, localizationProvider); });
    }
}
