// Stands in for MvvmCross (own code written from its callers).
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
{
    Task RaisePropertyChanged([CallerMemberName] string whichProperty = "");
    Task RaisePropertyChanged<T>(Expression<Func<T>> property);
    bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null);
}
