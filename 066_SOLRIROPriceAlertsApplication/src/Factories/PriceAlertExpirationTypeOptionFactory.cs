/*
 * Creates the expiry choice for a price alert form, offering good-till-cancelled and
 * good-till-date segments with localized labels. It then seeds the option with the alert's current
 * expiry. The factory itself only holds the three services it passes on to each option.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.PriceAlerts.Application.Options;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;

namespace SOLRIRO.PriceAlerts.Application.Factories
{
    [SingleInstanceIoCRegistration(false)]
    public class PriceAlertExpirationTypeOptionFactory : IPriceAlertExpirationTypeOptionFactory
    {
        private readonly IPriceAlertExpirationValidatorFactory _validatorFactory;
        private readonly ITimerWrapperFactory _timerWrapperFactory;
        private readonly ILocalizationProvider _localizationProvider;

        public PriceAlertExpirationTypeOptionFactory(
            IPriceAlertExpirationValidatorFactory validatorFactory,
            ITimerWrapperFactory timerWrapperFactory,
            ILocalizationProvider localizationProvider)
        {
            _validatorFactory = validatorFactory;
            _timerWrapperFactory = timerWrapperFactory;
            _localizationProvider = localizationProvider;
        }

        public IPriceAlertExpirationTypeOption CreateWithCancelledAndTimeOptions(AlertExpiry alertExpiry,
            DateTime? expiryDateTimeUtc,
            string priceAlertExpiryOptionsTitleKey,
            Dictionary<AlertExpiry, string> footerNoteKeys,
            int? maximumDaysToExpiry = null)
        {
            // A new dictionary is built on each call, and the labels are read from the
            // localization provider at that moment, so each option shows the text that was current
            // when it was made.
            var segments = new Dictionary<AlertExpiry, string>()
            {
                { AlertExpiry.GTC, _localizationProvider["OrderApplicability_GoodTillCancelled"] },
                { AlertExpiry.GTD, _localizationProvider["OrderApplicability_GoodTillDateTime"] }
            };

            var option = new PriceAlertExpirationTypeOption(_validatorFactory,
                _timerWrapperFactory, priceAlertExpiryOptionsTitleKey, segments, footerNoteKeys,
                maximumDaysToExpiry);

            // Setting the initial values after construction makes the current and initial expiry
            // equal, so the option does not report itself dirty until something changes.
            option.SetInitialValues(alertExpiry, expiryDateTimeUtc);

            return option;
        }
    }
}
