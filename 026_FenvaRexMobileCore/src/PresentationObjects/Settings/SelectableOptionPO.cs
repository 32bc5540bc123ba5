/*
 * Wraps one value of an enum as a selectable option whose Title is computed once from the value.
 * CreateOptions builds one option per value returned by Enum.GetValues and returns them as a list,
 * ready for an options screen to mark one as selected.
 */
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Common;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

namespace FenvaRex.Mobile.Core.PresentationObjects.Settings
{
    public class SelectableOptionPO<T> : POBase, ISelectableOptionPO<T>
        where T : Enum
    {
        private readonly T _option;
        private bool _isSelected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectableOptionPO(T option)
        {
            _option = option;
            // The title is produced by a chain of extensions on the value's name and stays fixed
            // for the lifetime of the option.
            Title = _option.ToString().ToEnum<T>().GetNumericalWrapperHardcodedEnumValue().ToString();
        }

        /// <summary>
        /// ToList makes the options concrete, so enumerating the result twice yields the same
        /// instances.
        /// </summary>
        public static IEnumerable<SelectableOptionPO<T>> CreateOptions() =>
            Enum.GetValues(typeof(T)).Cast<T>().Select(option => new SelectableOptionPO<T>(option)).ToList();

        public T Option { [MethodImpl(MethodImplOptions.NoInlining)] get => _option; }

        public bool IsSelected
        {
            get => _isSelected;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // SetPropertyValue's result gates the extra Title notification, so Title is
                // re-announced only when IsSelected actually changes.
                if (SetPropertyValue(ref _isSelected, value))
                    RaisePropertyChanged(() => Title);
            }
        }

        public string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
