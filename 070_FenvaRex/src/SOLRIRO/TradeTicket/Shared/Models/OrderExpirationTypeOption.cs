/*
 * An order-expiry option over a generic expiry-type base. Its validator is chosen once at
 * construction, and SetInitialValues seeds both the current and the initial expiry. Dirty
 * tracking, error visibility and footer-note visibility then derive from the selected expiry type.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FluentValidation;
using FluentValidation.Results;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.TradeTicket.Shared.Factories;

namespace SOLRIRO.TradeTicket.Shared.Models;

public class OrderExpirationTypeOption : ExpirationTypeOption<OrderApplicability>, IOrderExpirationProperties, IOrderExpirationTypeOption
{
    private bool _isDMA;

    private bool _isNewOrder;

    public OrderExpirationTypeOption(IOrderExpirationValidatorFactory validatorFactory,
        ITimerWrapperFactory timerWrapperFactory,
        string titleKey,
        Dictionary<OrderApplicability, string> segments,
        Dictionary<OrderApplicability, string> footerNoteKeys,
        int? maximumDaysToExpiry = null, bool dateTimeValidation = true) :
        base(timerWrapperFactory, titleKey, segments, footerNoteKeys, maximumDaysToExpiry)
    {
        // Fixed for the option's lifetime; dateTimeValidation true gives the full validator, false
        // the date-only one.
        Validator = validatorFactory
            .NotNull(nameof(validatorFactory))
            .Create(dateTimeValidation);
    }

    /// <summary>
    /// Errors show only for good-till-date, because the other types carry no date to be wrong.
    /// </summary>
    public override bool ErrorVisible => ExpiryType == OrderApplicability.GoodTillDate && base.ErrorVisible;

    /// <summary>
    /// Adds a check that the expiry type changed to the base dirty test. For example, initial
    /// GoodTillCancelled now GoodForDay is dirty even if dates match.
    /// </summary>
    public override bool IsDirty => base.IsDirty || ExpiryType != InitialExpiryType;

    /// <summary>
    /// The note hides whenever an error is visible or the option is Disabled.
    /// </summary>
    public override bool IsFooterNoteVisible => !string.IsNullOrEmpty(FooterNote) && !ErrorVisible && ExpiryType != OrderApplicability.Disabled;

    public override string Error => base.Error;

    public bool IsDMA
    {
        get => _isDMA;
        // Returns early on an unchanged value, so the change notification is raised only when the
        // flag actually changes.
        private set
        {
            if (_isDMA == value)
            {
                return;
            }

            _isDMA = value;
            RaisePropertyChanged(() => IsDMA);
        }
    }

    public bool IsNewOrder
    {
        get => _isNewOrder;
        private set
        {
            if (_isNewOrder == value)
            {
                return;
            }

            _isNewOrder = value;
            RaisePropertyChanged(() => IsNewOrder);
        }
    }

    /// <summary>
    /// The fallback type is good-till-cancelled.
    /// </summary>
    protected override OrderApplicability DefaultExpiryType => OrderApplicability.GoodTillCancelled;

    private bool IsGoodTillDateSelected => ExpiryType == OrderApplicability.GoodTillDate;

    public void SetInitialValues(OrderApplicability orderApplicability,
        DateTime? expiryDateTimeUtc,
        bool isNewOrder,
        bool isDMA)
    {
        // Assigning each current value together with its initial value makes the new-type check in
        // IsDirty false right after seeding.
        ExpiryType = InitialExpiryType = orderApplicability;
        ExpiryDateTimeUtc = InitialExpiryDateTimeUtc = expiryDateTimeUtc;

        IsDMA = isDMA;
        IsNewOrder = isNewOrder;
    }

    public override bool Validate()
    {
        ValidationContext<IOrderExpirationProperties> context = new(this);
        ValidationResult result = Validator.Validate(context);

        // Only failures tied to ExpiryDateTimeUtc feed Error; the result still reports overall
        // validity.
        Error = result.Errors.GetMessage(nameof(ExpiryDateTimeUtc));

        return result.IsValid;
    }

    protected override void UpdateExpiryDateTime()
    {
        if (IsGoodTillDateSelected)
        {
            // Prefers the seeded date, then any current date, then now. For example, with a new
            // order and both null, the expiry becomes DateTimeProvider.UtcNow.
            ExpiryDateTimeUtc = InitialExpiryDateTimeUtc ?? ExpiryDateTimeUtc ?? DateTimeProvider.UtcNow;
        }
    }

    #region IExpirationTypeOption explicit

    /// <summary>
    /// These explicit implementations forward interface members to the base-class members of the
    /// same name.
    /// </summary>
    DateTime? IOrderExpirationTypeOption.MaximumDate => MaximumDate;

    Dictionary<OrderApplicability, string> IExpirationTypeOption<OrderApplicability>.Segments => Segments;

    string IExpirationTypeOption<OrderApplicability>.FooterNote => FooterNote;

    DateTime? IExpirationTypeOption<OrderApplicability>.MaximumDate => MaximumDate;

    #endregion IExpirationTypeOption explicit
}
