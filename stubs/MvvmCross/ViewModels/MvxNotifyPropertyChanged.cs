// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;

namespace MvvmCross.ViewModels;

public abstract class MvxNotifyPropertyChanged : IMvxNotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public Task RaisePropertyChanged([CallerMemberName] string whichProperty = "") =>
        RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

    public Task RaisePropertyChanged<T>(Expression<Func<T>> property) => RaisePropertyChanged(PropertyName(property));

    /// <summary>Listeners hear a change on the UI thread, as the platform raises it there.</summary>
    public Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
    {
        if (PropertyChanged == null)
            return Task.CompletedTask;
        // This stub always hands the event to the UI thread when it is raised on another thread,
        // whereas MvvmCross lets a view model switch that off through
        // ShouldAlwaysRaiseInpcOnUserInterfaceThread.
        if (!MvxMainThread.IsCurrent)
            return MvxMainThread.Post(() => PropertyChanged?.Invoke(this, changedArgs));
        PropertyChanged.Invoke(this, changedArgs);
        return Task.CompletedTask;
    }

    /// <summary>An empty property name tells listeners that every property may have changed.</summary>
    public Task RaiseAllPropertiesChanged() => RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));

    public bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
            return false;
        storage = value;
        RaisePropertyChanged(propertyName);
        return true;
    }

    private static string PropertyName<T>(Expression<Func<T>> property)
    {
        var body = property.Body is UnaryExpression { NodeType: ExpressionType.Convert } convert ? convert.Operand : property.Body;
        return body is MemberExpression member
            ? member.Member.Name
            : throw new ArgumentException("Expected a property expression such as () => Property", nameof(property));
    }
}
