// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.IoC;

public interface IMvxIoCProvider
{
    bool CanResolve(Type type);
    object Resolve(Type type);
    T Resolve<T>() where T : class;
    bool TryResolve<T>(out T resolved) where T : class;
    /// <summary>Creates an instance of a type that need not be registered, injecting its constructor arguments.</summary>
    object IoCConstruct(Type type);
}
