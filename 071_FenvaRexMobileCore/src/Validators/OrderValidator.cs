using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

/// <summary>A stop/limit order needs a quantity above zero and an order price above zero (its side of the price makes it a stop or a limit).</summary>
public class OrderValidator : AbstractValidator<IOrderProperties>
{
    private const string PriceErrorZeroValueId = "PriceZero";

    public OrderValidator(ILocalizationProvider localizationProvider)
    {
        RuleFor(x => x.Quantity)
            .Must(quantity => quantity > 0m)
            .WithMessage(localizationProvider[TradeValidator.QuantityZeroId]);

        RuleFor(x => x.OrderPrice)
            .Must(price => price > 0m)
            .WithMessage(localizationProvider[PriceErrorZeroValueId]);
    }
}
