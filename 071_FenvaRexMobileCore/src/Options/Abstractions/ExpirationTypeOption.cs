/*
 * Generic base for a transaction option where the user picks an expiry type from labelled
 * segments, and a UTC expiry date and time is derived from that choice. Changing ExpiryType asks
 * the subclass to recompute the date, then sends notifications for the footer, error and dirty
 * state, then raises OptionChanged. A one-minute repeating timer, started in the constructor,
 * refreshes MaximumDate and runs Validate again while a date is set, so a date can become invalid
 * as time passes. Dispose must be called to unhook the timer and release it.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FluentValidation;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Shared.Abstractions.Timers;

namespace FenvaRex.Mobile.Core.Options.Abstractions
{
    public abstract class ExpirationTypeOption<TExpiryType> : TransactionOption, IDisposable
    {
        /// <summary>
        /// Every instance's timer fires at this period, so MaximumDate and the timed validation are
        /// refreshed no more often than once a minute.
        /// </summary>
        private static readonly TimeSpan RevalidationInterval = TimeSpan.FromMinutes(1);

        private readonly Dictionary<TExpiryType, string> _footerNoteKeys;
        private readonly int? _maximumDaysToExpiry;
        private readonly ITimerWrapper _revalidationTimer;
        private TExpiryType _expiryType;
        private DateTime? _expiryDateTimeUtc;
        private string _error;

        protected ExpirationTypeOption(ITimerWrapperFactory timerWrapperFactory,
            string titleKey,
            Dictionary<TExpiryType, string> segments,
            Dictionary<TExpiryType, string> footerNoteKeys,
            int? maximumDaysToExpiry = null)
            : base(titleKey, null)
        {
            Segments = segments;
            // A null map is replaced by an empty one, so FooterNote returns null for every type
            // instead of failing.
            _footerNoteKeys = footerNoteKeys ?? new Dictionary<TExpiryType, string>();
            _maximumDaysToExpiry = maximumDaysToExpiry;
            // DefaultExpiryType is abstract and is read here in the base constructor. A subclass
            // override therefore runs before the subclass constructor body and must not rely on
            // fields that body sets. The field is assigned directly, so no notifications fire and
            // UpdateExpiryDateTime is not called at construction.
            _expiryType = InitialExpiryType = DefaultExpiryType;

            // The timer runs from construction until Dispose, and its handler keeps a reference to
            // this instance.
            _revalidationTimer = timerWrapperFactory.CreateRepeatTimer(RevalidationInterval);
            _revalidationTimer.Elapsed += OnRevalidationTimerElapsed;
            _revalidationTimer.Start();
        }

        public Dictionary<TExpiryType, string> Segments { get; }

        public TExpiryType ExpiryType
        {
            get => _expiryType;
            set
            {
                // Setting the current type again does nothing, so UpdateExpiryDateTime and
                // OptionChanged run only on a real change.
                if (EqualityComparer<TExpiryType>.Default.Equals(_expiryType, value))
                {
                    return;
                }

                _expiryType = value;
                RaisePropertyChanged(nameof(ExpiryType));
                // The subclass recomputes the date before the dependent notifications go out. If
                // it assigns ExpiryDateTimeUtc, that setter raises its own OptionChanged before
                // the one for ExpiryType.
                UpdateExpiryDateTime();
                RaisePropertyChanged(nameof(FooterNote));
                RaisePropertyChanged(nameof(IsFooterNoteVisible));
                RaisePropertyChanged(nameof(ErrorVisible));
                RaisePropertyChanged(nameof(IsDirty));
                TriggerOptionChanged(nameof(ExpiryType));
            }
        }

        public TExpiryType InitialExpiryType { get; protected set; }

        public DateTime? ExpiryDateTimeUtc
        {
            get => _expiryDateTimeUtc;
            set
            {
                // Nullable comparison treats two nulls as equal and null against a value as
                // different, so clearing a date that is already empty raises nothing.
                if (_expiryDateTimeUtc == value)
                {
                    return;
                }

                _expiryDateTimeUtc = value;
                RaisePropertyChanged(nameof(ExpiryDateTimeUtc));
                RaisePropertyChanged(nameof(IsDirty));
                TriggerOptionChanged(nameof(ExpiryDateTimeUtc));
            }
        }

        public DateTime? InitialExpiryDateTimeUtc { get; protected set; }

        public virtual string Error
        {
            get => _error;
            // Only subclasses can set Error. ErrorVisible and IsFooterNoteVisible are computed
            // values with no backing field, so they are notified together with Error.
            protected set
            {
                if (_error == value)
                {
                    return;
                }

                _error = value;
                RaisePropertyChanged(nameof(Error));
                RaisePropertyChanged(nameof(ErrorVisible));
                RaisePropertyChanged(nameof(IsFooterNoteVisible));
            }
        }

        public virtual bool ErrorVisible => !string.IsNullOrEmpty(Error);

        /// <summary>
        /// Only the date and time are compared. A new ExpiryType that leaves ExpiryDateTimeUtc
        /// equal to its initial value does not count as dirty.
        /// </summary>
        public virtual bool IsDirty => ExpiryDateTimeUtc != InitialExpiryDateTimeUtc;

        /// <summary>
        /// A missing key or a null key gives null, which also makes IsFooterNoteVisible false;
        /// otherwise the key is looked up in the localization provider.
        /// </summary>
        public string FooterNote => _footerNoteKeys.TryGetValue(ExpiryType, out var key) && key != null ? LocalizationProvider[key] : null;

        public virtual bool IsFooterNoteVisible => !string.IsNullOrEmpty(FooterNote);

        /// <summary>
        /// The value is counted from today's UTC date at midnight. With a limit of 30, a read at
        /// 14:00 UTC gives midnight UTC thirty days after today. It is null when no limit was
        /// given.
        /// </summary>
        public DateTime? MaximumDate => _maximumDaysToExpiry.HasValue ? DateTimeProvider.UtcNow.Date.AddDays(_maximumDaysToExpiry.Value) : null;

        protected IValidator Validator { get; set; }

        protected abstract TExpiryType DefaultExpiryType { get; }

        public abstract bool Validate();

        protected abstract void UpdateExpiryDateTime();

        /// <summary>
        /// The reset goes through the public setters, so the usual notifications and OptionChanged
        /// events fire. The date is cleared after the type, so any date UpdateExpiryDateTime
        /// computes for the default type is thrown away. The base then clears ShouldValidate.
        /// </summary>
        public override void ClearValues()
        {
            ExpiryType = DefaultExpiryType;
            ExpiryDateTimeUtc = null;
            Error = null;

            base.ClearValues();
        }

        /// <summary>
        /// The handler is removed first, so the timer no longer refers to this option after it is
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            _revalidationTimer.Elapsed -= OnRevalidationTimerElapsed;
            _revalidationTimer.Stop();
            _revalidationTimer.Dispose();
        }

        private void OnRevalidationTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // MaximumDate depends on the current UTC date, so it is announced again on each tick.
            // Validation is skipped while no date is set.
            RaisePropertyChanged(nameof(MaximumDate));

            if (ExpiryDateTimeUtc.HasValue)
            {
                Validate();
            }
        }
    }
}
