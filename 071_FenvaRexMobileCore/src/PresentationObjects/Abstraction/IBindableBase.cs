/*
 * Marker interface for bindable objects. It adds nothing beyond the PropertyChanged event from
 * INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    public interface IBindableBase : INotifyPropertyChanged
    {
    }
}
