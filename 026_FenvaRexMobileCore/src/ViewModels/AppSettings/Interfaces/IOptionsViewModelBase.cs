/*
 * Generic view model contract for choosing one enum-backed option from an observable list: Options
 * holds the choices and SelectedOptionPO holds the current one, and both use the same enum type.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.ViewModels.AppSettings.Interfaces
{
    public interface IOptionsViewModelBase<T> : IViewModelBase where T : Enum
    {
        ISelectableOptionPO<T> SelectedOptionPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
            [MethodImpl(MethodImplOptions.NoInlining)] set;
        }

        ICiObservableCollection<ISelectableOptionPO<T>> Options { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
