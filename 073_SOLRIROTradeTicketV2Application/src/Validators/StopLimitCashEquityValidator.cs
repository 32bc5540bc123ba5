/*
 * Checks that stop-limit cash-equity quantity and price are positive when they are present; a
 * missing value raises no error.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;

namespace SOLRIRO.TradeTicketV2.Application.Validators;

public class StopLimitCashEquityValidator : AbstractValidator<IStopLimitCashEquityProperties>
{
    public StopLimitCashEquityValidator(ILocalizationProvider localizationProvider)
    {
        // For example, a quantity of 0 fails with the localized zero-quantity message, while null
        // skips the rule.
        RuleFor(x => x.Quantity).GreaterThan(0).When(x => x.Quantity.HasValue)
            .WithMessage(_ => localizationProvider["TradeTicketV2_QuantityHigherThanZero"]);
        RuleFor(x => x.Price).GreaterThan(0).When(x => x.Price.HasValue)
            .WithMessage(_ => localizationProvider["TradeTicketV2_PriceHigherThanZero"]);
    }
}
