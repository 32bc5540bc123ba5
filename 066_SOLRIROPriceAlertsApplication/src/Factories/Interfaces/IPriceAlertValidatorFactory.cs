/*
 * Contract that creates a FluentValidation validator for the price alert details view model.
 */
using FluentValidation;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

public interface IPriceAlertValidatorFactory
{
    IValidator<IPriceAlertDetailsViewModel> Create();
}
