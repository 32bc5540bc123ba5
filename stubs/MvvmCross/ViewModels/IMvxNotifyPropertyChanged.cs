// Stands in for MvvmCross (own code written from its callers).
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
{
    Task RaisePropertyChanged([CallerMemberName] string whichProperty = "");
}
