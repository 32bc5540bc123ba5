/*
 * Base view model for a settings screen that picks one value of an enum. Subclasses supply the
 * current choice through GetSelectedOption and react to changes in OnOptionSelected; GetOptions
 * defaults to one option per enum value. Initialization rebuilds Options, flags the option equal
 * to the current choice, and assigns SelectedOptionPO, whose setter calls OnOptionSelected. Later
 * taps arrive through SelectedCommand, which updates every option's IsSelected flag before
 * notifying the subclass, so at most one option is flagged whenever the values are distinct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Settings;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.AppSettings.Abstractions
{
    public abstract class OptionsViewModelBase<T> : ViewModelBase, IOptionsViewModelBase<T>
        where T : Enum
    {
        private ISelectableOptionPO<T> _selectedOptionPO;
        private readonly ICiObservableCollection<ISelectableOptionPO<T>> _options;
        private readonly IMvxCommand<ISelectableOptionPO<T>> _selectedCommand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void OnOptionSelected(ISelectableOptionPO<T> selectedOptionPO);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract T GetSelectedOption();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected OptionsViewModelBase()
        {
            _options = new CiObservableCollection<ISelectableOptionPO<T>>();
            _selectedCommand = new MvxCommand<ISelectableOptionPO<T>>(OnItemSelected);
        }

        protected virtual IEnumerable<SelectableOptionPO<T>> GetOptions() => SelectableOptionPO<T>.CreateOptions();

        protected override Task InitializeViewModel()
        {
            // The current choice is read before the list is cleared and refilled, so each run of
            // InitializeViewModel starts from an empty Options collection.
            var selected = GetSelectedOption();
            Options.Clear();
            foreach (var option in GetOptions())
            {
                // Equals compares enum values, so with a choice of B among A, B, C only B is
                // flagged.
                option.IsSelected = option.Option.Equals(selected);
                Options.Add(option);
            }

            // If no option matched, FirstOrDefault gives null, the setter ignores it and
            // OnOptionSelected is not called during initialization.
            SelectedOptionPO = Options.FirstOrDefault(o => o.IsSelected);
            return base.InitializeViewModel();
        }

        public ISelectableOptionPO<T> SelectedOptionPO
        {
            get => _selectedOptionPO;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null value leaves the previous selection in place and skips the subclass
                // callback.
                if (value == null)
                    return;

                _selectedOptionPO = value;
                OnOptionSelected(_selectedOptionPO);
            }
        }

        public ICiObservableCollection<ISelectableOptionPO<T>> Options { [MethodImpl(MethodImplOptions.NoInlining)] get => _options; }

        public IMvxCommand<ISelectableOptionPO<T>> SelectedCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _selectedCommand; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemSelected(ISelectableOptionPO<T> option)
        {
            // The command path writes the field directly rather than through the setter, so
            // OnOptionSelected is invoked once, below.
            _selectedOptionPO = option;

            // Flags the tapped option and clears all others by comparing each option's enum value
            // with the chosen one.
            Options.ForEach(o => o.IsSelected = _selectedOptionPO.Option.Equals(o.Option));

            OnOptionSelected(option);
        }
    }
}
