/*
 * Validates a crypto order's quantity against mode, minimum size, funds and holdings; each failing
 * check adds its own message.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;
using SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Validators;

public class CryptoValidator : AbstractValidator<ICryptoValidationProperties>
{
    public CryptoValidator(ILocalizationProvider localizationProvider)
    {
        // With no quantity entered, nothing is checked and validation passes.
        When(x => x.Quantity.HasValue, () =>
        {
            // Checks run in this order: quantity must be positive; in notional mode it must
            // already be rounded to the account currency's decimal places (with 2 places, 10.55
            // passes but 10.555 rounds to 10.56 and fails); buys in other modes must reach the
            // market's truncated minimum size when one is set; buys must keep the estimated value
            // within the tradeable value; sells must keep the estimated quantity in notional mode,
            // otherwise the entered quantity, within the available quantity.
            RuleFor(x => x.Quantity)
                .GreaterThan(0).WithMessage(_ => localizationProvider["TradeTicketV2_QuantityHigherThanZero"])
                .Must((x, quantity) => x.CurrentSegment != MarketOrderQuantityType.NotionalValue
                                       || decimal.Round(quantity.Value, x.AccountCurrencyDecimalPlaces) == quantity)
                .WithMessage(x => localizationProvider.GetText("TradeTicketV2_MaximumDecimalPlacesFormat", x.AccountCurrencyDecimalPlaces))
                .Must((x, quantity) => x.Direction != Direction.Buy || x.CurrentSegment == MarketOrderQuantityType.NotionalValue
                                       || !x.Market.WebMinSize.HasValue || quantity >= x.Market.GetTruncatedMinSizeValue())
                .WithMessage(x => x.CurrentHint)
                .Must((x, _) => x.Direction != Direction.Buy || x.EstimatedValue.Value <= x.TradeableValue.Value)
                .WithMessage(_ => localizationProvider["TradeTicketV2_InsufficientFunds"])
                .Must((x, quantity) => x.Direction != Direction.Sell
                                       || (x.CurrentSegment == MarketOrderQuantityType.NotionalValue ? x.EstimatedQuantity : quantity) <= x.AvailableQuantity)
                .WithMessage(x => x.CurrentHint);
        });
    }
}
