// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.ViewModels;

/// <summary>The app's composition root derives from this and registers its services in Initialize.</summary>
public abstract class MvxApplication
{
    public virtual void Initialize() { }
}
