/*
 * Supplies the stop-limit cash-equity validator through the generic factory interface keyed on its
 * properties type, and passes along the localization provider held by the base factory.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;
using SOLRIRO.TradeTicketV2.Application.Validators;

namespace SOLRIRO.TradeTicketV2.Application.Factories.Validators;

public class StopLimitCashEquityValidatorFactory : ValidatorFactory, IValidatorFactory<IStopLimitCashEquityProperties>
{
    public StopLimitCashEquityValidatorFactory(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

    /// <summary>
    /// A fresh validator is created on every call; no instance is cached.
    /// </summary>
    public IValidator Create(IStopLimitCashEquityProperties properties) => new StopLimitCashEquityValidator(LocalizationProvider);
}
