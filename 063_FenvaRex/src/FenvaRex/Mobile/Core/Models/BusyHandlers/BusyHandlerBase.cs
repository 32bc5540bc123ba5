/*
 * Base class for busy handlers. IsBusy is a bindable flag whose setter raises property-changed
 * through MvvmCross SetProperty when the value changes.
 */
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Models.BusyHandlers
{
    public abstract class BusyHandlerBase : MvxNotifyPropertyChanged, IBusyHandler
    {
        private bool _isBusy;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
    }
}
