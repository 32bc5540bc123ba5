/*
 * Supplies the validator for order-expiry options. Its argument picks between two validators, and
 * both get the same localized past-date message.
 */
using FenvaRex.Domain.Validators.Order;
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;
using System.Collections.Generic;

namespace SOLRIRO.TradeTicket.Shared.Factories;

public class OrderExpirationValidatorFactory : ValidatorFactory, IOrderExpirationValidatorFactory
{
    public OrderExpirationValidatorFactory(ILocalizationProvider localizationProvider)
        : base(localizationProvider)
    {
    }

    /// <summary>
    /// A new dictionary is built on every access, so the message text is looked up each time a
    /// validator is created.
    /// </summary>
    private Dictionary<string, string> ErrorMessages => new()
    {
        ["OrderExpirationValidatorDateIsInThePast"] = LocalizationProvider["OrderExpirationValidatorDateIsInThePast"]
    };

    public IValidator Create(bool dateTimeValidation = true)
    {
        // False selects the date-only validator; true, the default, selects the full one.
        if (!dateTimeValidation)
        {
            return new OrderExpirationDateValidator(ErrorMessages);
        }

        return new OrderExpirationValidator(ErrorMessages);
    }
}
