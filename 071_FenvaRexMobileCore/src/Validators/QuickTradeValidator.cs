using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

/// <summary>A quick trade's quantity: above zero and not below the market's minimum size (the prompt's minimum message).</summary>
public class QuickTradeValidator : AbstractValidator<IQuickTradeProperties>
{
    public QuickTradeValidator(ILocalizationProvider localizationProvider)
    {
        RuleFor(x => x.Quantity)
            .Must(quantity => quantity > 0m)
            .WithMessage(localizationProvider[TradeValidator.QuantityZeroId]);
        RuleFor(x => x.Quantity)
            .Must((properties, quantity) => quantity >= properties.Market.GetTruncatedMinSizeValue())
            .WithMessage(properties => string.Format(localizationProvider["MinimumFormat"], properties.Market.GetTruncatedMinSizeValue()))
            .When(x => x.Market != null && x.Quantity > 0m);
    }
}
