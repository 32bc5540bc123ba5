/*
 * Supplies validators for the price alert expiry option, each built with localized error text
 * keyed by the name the validator looks up.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Validators;

namespace SOLRIRO.PriceAlerts.Application.Factories
{
    [SingleInstanceIoCRegistration(false)]
    public class PriceAlertExpirationValidatorFactory : ValidatorFactory, IPriceAlertExpirationValidatorFactory
    {
        public PriceAlertExpirationValidatorFactory(ILocalizationProvider localizationProvider)
            : base(localizationProvider)
        { }

        /// <summary>
        /// This is rebuilt on every read, so each validator gets the text as localized at that
        /// moment; the alert key maps onto the order expiry message.
        /// </summary>
        private Dictionary<string, string> ErrorMessages => new()
        {
            { "PriceAlertExpirationValidatorDateIsInThePast", LocalizationProvider["OrderExpirationValidatorDateIsInThePast"] }
        };

        public IValidator Create()
        {
            return new PriceAlertExpirationValidator(ErrorMessages);
        }
    }
}
