/*
 * Supplies a new PriceAlertValidator for the price alert details view model on each Create call.
 */
using FluentValidation;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Validators;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;

namespace SOLRIRO.PriceAlerts.Application.Factories;

[SingleInstanceIoCRegistration(false)]
public class PriceAlertValidatorFactory : ValidatorFactory, IPriceAlertValidatorFactory
{
    public PriceAlertValidatorFactory(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

    /// <summary>
    /// Hides the base Create with new rather than overriding it, so a call through a
    /// ValidatorFactory reference reaches the base method; the localization provider passed to the
    /// base is not used here.
    /// </summary>
    public new IValidator<IPriceAlertDetailsViewModel> Create()
        => new PriceAlertValidator();
}
