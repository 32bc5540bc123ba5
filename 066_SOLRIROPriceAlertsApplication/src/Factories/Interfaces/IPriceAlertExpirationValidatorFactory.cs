/*
 * Contract that creates a non-generic FluentValidation validator for price alert expiration.
 */
using FluentValidation;

namespace SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

public interface IPriceAlertExpirationValidatorFactory
{
    IValidator Create();
}
