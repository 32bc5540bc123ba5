/*
 * For good-till-date orders, requires the expiry's UTC calendar date to be today or later,
 * ignoring the time of day.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Validators.Base;
using FluentValidation;
using SOLRIRO.FenvaRex.Common.Providers;

namespace FenvaRex.Domain.Validators.Order
{
    public class OrderExpirationDateValidator : ValidatorBase<IOrderExpirationProperties>
    {
        public OrderExpirationDateValidator(Dictionary<string, string> errorMessages) : base(errorMessages)
        {
            // A null expiry makes expiry?.Date null, so the comparison is false and validation
            // fails; the message is looked up at construction, so a missing key throws at that
            // point.
            When(x => x.ExpiryType == OrderApplicability.GoodTillDate, () =>
                RuleFor(x => x.ExpiryDateTimeUtc)
                    .Must(expiry => expiry?.Date >= DateTimeProvider.UtcNow.Date)
                    .WithMessage(ErrorMessages["OrderExpirationValidatorDateIsInThePast"]));
        }
    }
}
