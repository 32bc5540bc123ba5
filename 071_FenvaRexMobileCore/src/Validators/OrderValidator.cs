/*
 * Checks that an order's quantity and order price are both strictly positive. The localized
 * messages are looked up once, when the validator is built.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public class OrderValidator : AbstractValidator<IOrderProperties>
{
    /// <summary>
    /// The quantity message reuses TradeValidator's key, while the price message uses this key.
    /// </summary>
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
