// Stands in for MvvmCross (own code written from its callers).
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels;

/// <summary>The app's composition root derives from this and registers its services and first view model in Initialize.</summary>
public abstract class MvxApplication
{
    public virtual void Initialize() { }

    /// <summary>Registers an IMvxAppStart for TViewModel; the navigation service must already be registered.</summary>
    protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel =>
        Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(
            new MvxAppStart<TViewModel>(Mvx.IoCProvider.Resolve<IMvxNavigationService>()));
}
