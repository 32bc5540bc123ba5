using System.ComponentModel;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>Something shown busy while a long operation that names its type runs.</summary>
    public interface IBusyHandler : INotifyPropertyChanged
    {
        bool IsBusy { get; set; }
    }
}
