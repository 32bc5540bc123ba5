/*
 * Holds the shared stop-loss rules: the market must exist and have received at least one price
 * update. After that, IsTrailingStop selects either a fixed stop-price rule, which each subclass
 * defines, or a positive trailing-distance rule.
 */
using System;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public abstract class StopLossValidator : AbstractValidator<IStopLossProperties>
{
    protected const string PriceErrorTooLowId = "PriceErrorTooLow";
    protected const string PriceErrorTooHighId = "PriceErrorTooHigh";
    protected const string PriceErrorZeroValueId = "PriceZero";

    protected const int Add = 1;
    protected const int Subtract = -1;


    /// <summary>
    /// Called from this constructor, before any subclass constructor body runs, so overrides must
    /// not read subclass fields while registering rules.
    /// </summary>
    protected abstract void AddStopPriceValidation(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider
    );

    protected StopLossValidator(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider
    )
    {
        // The Stop cascade keeps Must from reading a null market after NotNull has failed.
        RuleFor(x => x.Market)
            .Cascade(CascadeMode.Stop)
            .NotNull()
            .Must(x => x.MarketPriceUpdatedAtLeastOnce);

        When(x => x.Market != null && !x.IsTrailingStop, () => { AddStopPriceValidation(propertiesFunc, localizationProvider); });

        When(x => x.Market != null && x.IsTrailingStop, () => { AddStopTrailingValidation(propertiesFunc, localizationProvider); });
    }

    private void AddStopTrailingValidation(Func<IStopLossProperties> propertiesFunc,
        ILocalizationProvider localizationProvider
    )
    {
        // Trailing points must be above zero when given, and a missing value passes. The message
        // text is looked up once, at construction.
        RuleFor(x => x.PointsForTrailingValue)
            .GreaterThan(0m)
            .When(x => x.PointsForTrailingValue.HasValue)
            .WithMessage(localizationProvider[PriceErrorZeroValueId]);
    }
}
