/*
 * Requires a quick-trade quantity above zero and, when a market is set, no smaller than that
 * market's truncated minimum size.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Validators;

public class QuickTradeValidator : AbstractValidator<IQuickTradeProperties>
{
    public QuickTradeValidator(ILocalizationProvider localizationProvider)
    {
        RuleFor(x => x.Quantity)
            .Must(quantity => quantity > 0m)
            .WithMessage(localizationProvider[TradeValidator.QuantityZeroId]);
        // Runs only for a positive quantity, so zero reports one message rather than two. For
        // example, a minimum of 0.5 and a quantity of 0.3 fails with the formatted minimum.
        RuleFor(x => x.Quantity)
            .Must((properties, quantity) => quantity >= properties.Market.GetTruncatedMinSizeValue())
            .WithMessage(properties => string.Format(localizationProvider["MinimumFormat"], properties.Market.GetTruncatedMinSizeValue()))
            .When(x => x.Market != null && x.Quantity > 0m);
    }
}
