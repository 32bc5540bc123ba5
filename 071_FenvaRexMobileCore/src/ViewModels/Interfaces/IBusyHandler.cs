/*
 * A settable busy flag whose changes can be observed through INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IBusyHandler : INotifyPropertyChanged
    {
        bool IsBusy { get; set; }
    }
}
