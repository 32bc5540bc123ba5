/*
 * Base for transaction options. It turns title and subtitle keys into localized text, holds a
 * ShouldValidate flag that subclasses set and ClearValues resets, and lets subclasses announce a
 * named change through OptionChanged.
 */
using System;
using FenvaRex.Mobile.Core.EventArguments;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.Options.Abstractions
{
    public abstract class TransactionOption : POBase, ITransactionOption
    {
        private readonly string _titleKey;
        private readonly string _subtitleKey;
        private bool _shouldValidate;

        protected TransactionOption(string titleKey, string subtitleKey)
        {
            _titleKey = titleKey;
            _subtitleKey = subtitleKey;
        }

        public event EventHandler<OptionChangedEventArgs> OptionChanged;

        /// <summary>
        /// A null key gives a null title with no lookup; the subtitle works the same way.
        /// </summary>
        public string Title => _titleKey == null ? null : LocalizationProvider[_titleKey];

        public string SubTitle => _subtitleKey == null ? null : LocalizationProvider[_subtitleKey];

        public bool ShouldValidate
        {
            get => _shouldValidate;
            protected set => SetPropertyValue(ref _shouldValidate, value);
        }

        public virtual void ClearValues()
        {
            ShouldValidate = false;
        }

        protected void TriggerOptionChanged(string optionName)
        {
            // Nothing is raised when there are no subscribers. Each call creates new event
            // arguments carrying the option name that was passed in.
            OptionChanged?.Invoke(this, new OptionChangedEventArgs(optionName));
        }
    }
}
