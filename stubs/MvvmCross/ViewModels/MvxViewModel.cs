// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

/// <summary>Lifecycle hooks: the loader calls Prepare/Initialize, the presenter (the views) the View* ones.</summary>
public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
{
    public virtual void ViewCreated() { }
    public virtual void ViewAppearing() { }
    public virtual void ViewAppeared() { }
    public virtual void ViewDisappearing() { }
    public virtual void ViewDisappeared() { }
    public virtual void ViewDestroy(bool viewFinishing = true) { }

    public virtual void Prepare() { }
    public virtual Task Initialize() => Task.CompletedTask;

    public MvxNotifyTask InitializeTask { get; set; }
}
