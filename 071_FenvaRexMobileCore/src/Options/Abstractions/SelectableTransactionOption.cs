/*
 * Adds a selected flag to a transaction option, along with a remembered initial selection and an
 * IsEditable flag that defaults to true. IsDirty compares the two selection values, and each
 * change to Selected also sets ShouldValidate and fires the option-changed event.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Options.Abstractions
{
    public abstract class SelectableTransactionOption : TransactionOption, ISelectableTransactionOption
    {
        private bool _selected;
        private bool _initialIsSelectedValue;
        private bool _isEditable = true;

        protected SelectableTransactionOption(string titleKey, string subtitleKey = null, bool isSelected = false) : base(titleKey, subtitleKey)
        {
            // Only the baseline is set here and Selected starts false, so passing isSelected true
            // leaves IsDirty true until Selected is also set.
            InitialIsSelectedValue = isSelected;
        }

        public bool InitialIsSelectedValue
        {
            get { return _initialIsSelectedValue; }
            protected set
            {
                if (_initialIsSelectedValue == value)
                {
                    return;
                }

                _initialIsSelectedValue = value;
                RaisePropertyChanged(() => IsDirty);
                RaisePropertyChanged(() => InitialIsSelectedValue);
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value)
                    return;

                _selected = value;

                RaisePropertyChanged(() => IsDirty);
                RaisePropertyChanged(() => Selected);

                // Validation follows selection: a deselected option stops validating. This happens
                // after the PropertyChanged events and before the option-changed event.
                ShouldValidate = Selected;
                TriggerOptionChanged(nameof(Selected));
            }
        }

        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (_isEditable == value)
                {
                    return;
                }

                _isEditable = value;
                RaisePropertyChanged(() => IsEditable);
            }
        }

        /// <summary>
        /// True whenever the current selection differs from the baseline. Example: baseline true
        /// and Selected false gives true.
        /// </summary>
        public virtual bool IsDirty => !(InitialIsSelectedValue == Selected);

        public override void ClearValues()
        {
            // Goes through the setter, so IsDirty, ShouldValidate and the option-changed event all
            // update before the base clearing runs.
            Selected = false;

            base.ClearValues();
        }
    }
}
