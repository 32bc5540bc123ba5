/*
 * Validates a price alert's expiry: only when ExpiryType is GTD does ExpiryDateTimeUtc have to be
 * at or after the current UTC time from DateTimeProvider. Otherwise, the expiry date is not
 * checked.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Validators.Base;
using FluentValidation;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.PriceAlerts.Application.Enums;

namespace SOLRIRO.PriceAlerts.Application.Validators;

public class PriceAlertExpirationValidator : ValidatorBase<IPriceAlertExpirationProperties>
{
    public PriceAlertExpirationValidator(Dictionary<string, string> errorMessages) : base(errorMessages)
    {
        When(ShouldValidateExpirationDate(), ExpirationDateShouldNotBeInThePast());
    }

    private Action ExpirationDateShouldNotBeInThePast() // Used a method instead of an action because it is on multiple lines
    {
        return () =>
        {
            // The error text is read from the dictionary while this rule is being registered, so a
            // missing key throws during construction.
            RuleFor(x => x.ExpiryDateTimeUtc).Must(BeInThePresentOrInTheFuture).WithMessage(ErrorMessages["PriceAlertExpirationValidatorDateIsInThePast"]);
        };
    }

    /// <summary>
    /// A null date fails, because a lifted comparison with null yields false.
    /// </summary>
    private static bool BeInThePresentOrInTheFuture(DateTime? dateToExamine) => dateToExamine >= DateTimeProvider.UtcNow;

    private static Func<IPriceAlertExpirationProperties, bool> ShouldValidateExpirationDate()
    {
        return x => x.ExpiryType == AlertExpiry.GTD;
    }
}
