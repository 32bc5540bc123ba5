// Stands in for MvvmCross (own code written from its callers).
using MvvmCross.IoC;

namespace MvvmCross;

public static class Mvx
{
    /// <summary>Set by the app to its adapter over its own container.</summary>
    public static IMvxIoCProvider IoCProvider { get; set; }

    public static T Resolve<T>() where T : class => IoCProvider.Resolve<T>();
}
