/*
 * Requires a positive quantity only for inputs that also implement ITransactionProperties, and
 * other inputs pass. OverridePropertyName reports the error under "Quantity" instead of the cast
 * expression.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public class TradeValidator : AbstractValidator<ISimulationTradeValidationProperties>
{
    public const string QuantityZeroId = "QuantityZero";

    public TradeValidator(ILocalizationProvider localizationProvider)
    {
        RuleFor(x => ((ITransactionProperties)x).Quantity)
            .Must(quantity => quantity > 0m)
            .OverridePropertyName(nameof(ITransactionProperties.Quantity))
            .WithMessage(localizationProvider[QuantityZeroId])
            .When(x => x is ITransactionProperties);
    }
}
