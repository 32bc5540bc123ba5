/*
 * Drives the expiry choice on a price alert form, built on the shared expiration option.
 * Good-till-cancelled is the default, and a date applies only with good-till-date. Validation uses
 * a validator from the injected factory. SetInitialValues records the starting type and date, so
 * dirtiness checks and date resets compare against them. Errors show only for good-till-date, and
 * the footer note only for good-till-cancelled.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Extensions;
using SOLRIRO.FenvaRex.Common.Providers;
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Validators;
using FenvaRex.Domain.Adapter.Factories.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Options
{
    public class PriceAlertExpirationTypeOption : ExpirationTypeOption<AlertExpiry>,
        IPriceAlertExpirationTypeOption
    {
        public PriceAlertExpirationTypeOption(
            IPriceAlertExpirationValidatorFactory validatorFactory,
            ITimerWrapperFactory timerWrapperFactory,
            string titleKey,
            Dictionary<AlertExpiry, string> segments,
            Dictionary<AlertExpiry, string> footerNoteKeys,
            int? maximumDaysToExpiry = null)
                : base(timerWrapperFactory, titleKey, segments, footerNoteKeys, maximumDaysToExpiry)
        {
            // The validator is created once per option, and NotNull checks the factory before
            // Create is called.
            Validator = validatorFactory.NotNull(nameof(validatorFactory))
                .Create();
        }

        /// <summary>
        /// Errors are hidden whenever good-till-cancelled is selected, even if the base reports
        /// one.
        /// </summary>
        public override bool ErrorVisible => ExpiryType == AlertExpiry.GTD && base.ErrorVisible;

        /// <summary>
        /// Switching between the two types counts as a change even when the date is untouched.
        /// </summary>
        public override bool IsDirty => base.IsDirty || ExpiryType != InitialExpiryType;

        public override bool IsFooterNoteVisible => !string.IsNullOrEmpty(FooterNote) && IsGoodTillCancelledSelected;

        protected override AlertExpiry DefaultExpiryType => AlertExpiry.GTC;
        private bool IsGoodTillDateSelected => ExpiryType == AlertExpiry.GTD;
        private bool IsGoodTillCancelledSelected => ExpiryType == AlertExpiry.GTC;

        public void SetInitialValues(AlertExpiry alertExpiry, DateTime? expiryDateTimeUtc)
        {
            // Current and initial values are set together, so the option starts out clean.
            ExpiryType = InitialExpiryType = alertExpiry;
            ExpiryDateTimeUtc = InitialExpiryDateTimeUtc = expiryDateTimeUtc;
        }

        public override bool Validate()
        {
            var context = new ValidationContext<IPriceAlertExpirationProperties>(this);
            var validationResult = Validator.Validate(context);
            // Only the message for ExpiryDateTimeUtc is kept in Error; the result's validity is
            // returned unchanged.
            Error = validationResult.Errors.GetMessage(nameof(ExpiryDateTimeUtc));
            return validationResult.IsValid;
        }

        protected override void UpdateExpiryDateTime()
        {
            // Choosing good-till-date restores the initial date or, if there was none, uses the
            // current UTC time.
            if (IsGoodTillDateSelected)
            {
                ExpiryDateTimeUtc = InitialExpiryDateTimeUtc ?? DateTimeProvider.UtcNow;
            }
            else
            {
                // Otherwise the date goes back to the initial value, which may itself be null.
                ExpiryDateTimeUtc = InitialExpiryDateTimeUtc is not null ? InitialExpiryDateTimeUtc : null;
            }
        }

        /// <summary>
        /// These interface members forward to the base members of the same names.
        /// </summary>
        Dictionary<AlertExpiry, string> IExpirationTypeOption<AlertExpiry>.Segments => Segments;
        string IExpirationTypeOption<AlertExpiry>.FooterNote => FooterNote;
        DateTime? IExpirationTypeOption<AlertExpiry>.MaximumDate => MaximumDate;
        void IDisposable.Dispose() => Dispose();
    }
}
