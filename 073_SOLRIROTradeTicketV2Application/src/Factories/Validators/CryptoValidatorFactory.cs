/*
 * Builds the crypto trade-ticket validator behind the generic validator factory interface, so a
 * caller holding only the properties type can get a matching FluentValidation validator.
 */
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;
using SOLRIRO.TradeTicketV2.Application.Validators;
using SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.Validators;

public class CryptoValidatorFactory : ValidatorFactory, IValidatorFactory<ICryptoValidationProperties>
{
    public CryptoValidatorFactory(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

    /// <summary>
    /// Each call returns a new validator built with the localization provider held by the base
    /// class.
    /// </summary>
    public IValidator Create(ICryptoValidationProperties properties) => new CryptoValidator(LocalizationProvider);
}
