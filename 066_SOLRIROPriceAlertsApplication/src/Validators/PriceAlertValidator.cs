/*
 * Validates a price alert details view model with FluentValidation, grouping every rule into two
 * named rule sets, Create and Update. Each rule set first checks the model's State and fails on a
 * State mismatch if the state is wrong. Update runs the same price and expiry rules as Create. It
 * then adds rules that reject a submission whose price, direction, expiry type and expiry date all
 * equal the existing alert's. Helper methods read the market's current price and decimal places,
 * and the current UTC time from DateTimeProvider.
 */
using System;
using FluentValidation;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Validators;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.PriceAlerts.Contracts.Enums;

namespace SOLRIRO.PriceAlerts.Application.Validators
{
    public class PriceAlertValidator : AbstractValidator<IPriceAlertDetailsViewModel>
    {
        /// <summary>
        /// Exclusive upper bound on the alert price. A price of exactly 1000000000000 fails
        /// LessThan.
        /// </summary>
        private const decimal MaxValue = 1000000000000m;

        public PriceAlertValidator()
        {
            // Both rule sets are registered up front, and each rule lives inside one of them. A
            // caller picks Create or Update by name through RuleSets.
            RuleSetForCreate();
            RuleSetForUpdate();
        }

        private void RuleSetForCreate()
        {
            RuleSet(RuleSets.Create, () =>
            {
                When(
                    x => x.State.Equals(State.Create),
                    RulesForCreate);

                // A model in any other state would otherwise pass Create with no errors, so this
                // branch forces a failure on State.
                When(
                    x => !x.State.Equals(State.Create),
                    () =>
                    {
                        RuleFor(x => x.State).Equal(State.Create);
                    });
            });
        }

        private void RulesForCreate()
        {
            // A missing price yields an error with blank text. The caller sees that validation
            // failed but gets no message for it.
            RuleFor(x => x.AlertPrice)
                .NotNull().WithMessage(x => string.Empty);

            // The range and market checks read the price value, the market and the direction, so
            // they run only when all three are present.
            When(
                x => x.AlertPrice.HasValue && x.Market != null && x.MarketDirectionSelection != null,
                () =>
                {
                    // Every check is reported under the name AlertPrice instead of the expression
                    // text. The decimal-place Must has no WithMessage of its own, so it falls back
                    // to FluentValidation's default message.
                    RuleFor(x => x.AlertPrice.Value)
                        .GreaterThan(0)
                        .WithMessage(priceAlertsViewModel => priceAlertsViewModel.LocalizationProvider["PriceAlertsZeroValue"])
                        .OverridePropertyName("AlertPrice")
                        .LessThan(MaxValue)
                        .OverridePropertyName("AlertPrice")
                        .WithMessage(priceAlertViewModel =>
                                     priceAlertViewModel.LocalizationProvider["PriceAlertsTooHigh"])
                        .Must(
                            (viewModel, alertPrice) =>
                                HaveAlertPriceDifferentThanActualPrice(GetMarket(viewModel), viewModel.MarketDirectionSelection.Direction, alertPrice))
                        .OverridePropertyName("AlertPrice")
                        .WithMessage(priceAlertViewModel =>
                                     priceAlertViewModel.LocalizationProvider.GetText("PriceAlertsSameValueFormat",
                                                                                      priceAlertViewModel.LocalizationProvider[
                                                                                          priceAlertViewModel
                                                                                              .MarketDirectionSelection
                                                                                              .Direction.ToString()]))
                        .Must(
                            (viewModel, alertPrice) =>
                                HaveNumberOfDecimalPlacesInLineWithMarket(GetMarket(viewModel), alertPrice))
                        .OverridePropertyName("AlertPrice");
                });

            // When the expiry type is GTD, a date is required. Cascade Stop means a null date
            // produces only the NotNull error, and the localized past-date message comes only from
            // BeInTheFuture.
            When(
                x => x.PriceAlertExpirationTypeOption.ExpiryType == AlertExpiry.GTD,
                () =>
                {
                    RuleFor(x => x.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc)
                        .Cascade(CascadeMode.Stop)
                        .NotNull()
                        .Must(BeInTheFuture)
                        .WithMessage(priceAlertViewModel =>
                                     priceAlertViewModel.LocalizationProvider["PriceAlertsPastDate"]);
                });
        }

        private void RuleSetForUpdate()
        {
            RuleSet(RuleSets.Update, () =>
            {
                // Update reapplies every Create rule and then adds the no-change rules. If Alert
                // is present but Market or the direction selection is null, neither set is added.
                When(
                    x => x.State.Equals(State.Update) && x.Alert != null && x.Market != null && x.MarketDirectionSelection != null,
                    () =>
                    {
                        RulesForCreate();
                        RulesForUpdate();
                    });

                // A model in the Update state without an existing alert fails on Alert being null.
                When(
                    x => x.State.Equals(State.Update) && x.Alert == null,
                    RuleSetForUpdateWithoutAlertProperty);

                When(
                    x => !x.State.Equals(State.Update),
                    () =>
                    {
                        RuleFor(x => x.State).Equal(State.Update);
                    });
            });
        }

        private void RulesForUpdate()
        {
            // Each field is compared with the alert only when all the other fields already match,
            // so errors appear only when nothing changed. Example: price 1.25, direction and GTC
            // expiry all equal to the alert's, so this and the direction and expiry-type checks
            // fail. Changing the price to 1.30 disables all four checks.
            RuleFor(x => x.AlertPrice)
                .NotEqual(x => x.Alert.FillRate.Value)
                .When(AlertPriceShouldBeChecked)
                .WithMessage(x => string.Empty);

            RuleFor(x => x.PriceAlertExpirationTypeOption.ExpiryType)
                .NotEqual(x => x.Alert.Expiry)
                .When(ExpiryShouldBeChecked);

            RuleFor(x => x.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc)
                .NotEqual(x => x.Alert.ExpiryDate)
                .When(ExpiryDateShouldBeChecked)
                .WithMessage(x => string.Empty);

            RuleFor(x => x.MarketDirectionSelection.Direction)
                .NotEqual(x => x.Alert.Direction)
                .When(DirectionShouldBeChecked);
        }

        /// <summary>
        /// The comparison is an exact decimal match against the market's price for the chosen
        /// direction. 1.2500 and 1.25 count as equal.
        /// </summary>
        private bool HaveAlertPriceDifferentThanActualPrice(IMarket market, Direction direction, decimal alertPrice)
        {
            var marketPrice = market.GetPriceForDirection(direction, null, false);
            return alertPrice != marketPrice;
        }

        private bool HaveNumberOfDecimalPlacesInLineWithMarket(IMarket market, decimal alertPrice)
        {
            // If GetDecimalFractionCount returns 5 for the price and the market allows 4 places,
            // the rule fails. A count of 4 or fewer passes.
            return alertPrice.GetDecimalFractionCount() <= market.PriceDecimalPlaces;
        }

        private bool BeInTheFuture(DateTime? date)
        {
            // ToUniversalTime treats Local and Unspecified values as local time before comparing.
            // A null date, or one equal to the current instant, returns false.
            return date.HasValue && date.Value.ToUniversalTime() > DateTimeProvider.UtcNow;
        }

        private IMarket GetMarket(IPriceAlertDetailsViewModel viewModel)
        {
            // Create validates against the market the user picked. Any other state uses the market
            // of the existing alert.
            return viewModel.State != State.Create ? viewModel.Alert.Market : viewModel.Market;
        }

        public static bool AlertPriceShouldBeChecked(IPriceAlertDetailsViewModel x)
        {
            // For GTC the expiry date is ignored. For any other expiry type the dates must also be
            // equal before the price is compared.
            return (x.PriceAlertExpirationTypeOption.ExpiryType == x.Alert.Expiry &&
                    x.MarketDirectionSelection.Direction == x.Alert.Direction &&
                   (x.PriceAlertExpirationTypeOption.ExpiryType != AlertExpiry.GTC ? 
                   x.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc.Equals(x.Alert.ExpiryDate) :
                   true));
        }

        private static bool DirectionShouldBeChecked(IPriceAlertDetailsViewModel x)
        {
            return (x.AlertPrice == x.Alert.FillRate.Value &&
                    x.PriceAlertExpirationTypeOption.ExpiryType == x.Alert.Expiry && 
                   (x.PriceAlertExpirationTypeOption.ExpiryType != AlertExpiry.GTC ? 
                   x.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc.Equals(x.Alert.ExpiryDate) :
                   true));
        }

        private static bool ExpiryDateShouldBeChecked(IPriceAlertDetailsViewModel x)
        {
            // Dates are compared only for GTD, where a date is required. Any other expiry type
            // skips this rule.
            return (x.AlertPrice == x.Alert.FillRate.Value &&
                    x.MarketDirectionSelection.Direction == x.Alert.Direction &&
                    x.PriceAlertExpirationTypeOption.ExpiryType == x.Alert.Expiry &&
                    x.PriceAlertExpirationTypeOption.ExpiryType == AlertExpiry.GTD);
        }

        private static bool ExpiryShouldBeChecked(IPriceAlertDetailsViewModel x)
        {
            return (x.AlertPrice == x.Alert.FillRate.Value &&
                    x.MarketDirectionSelection.Direction == x.Alert.Direction && 
                   (x.PriceAlertExpirationTypeOption.ExpiryType != AlertExpiry.GTC ? 
                   x.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc.Equals(x.Alert.ExpiryDate) :
                   true));
        }

        private void RuleSetForUpdateWithoutAlertProperty()
        {
            RuleFor(x => x.Alert)
                .NotNull();
        }

        /// <summary>
        /// These strings are the rule set names. A caller passes one of them to run only that set's
        /// rules.
        /// </summary>
        public static class RuleSets
        {
            public const string Create = "Create";
            public const string Update = "Update";
        }
    }
}
