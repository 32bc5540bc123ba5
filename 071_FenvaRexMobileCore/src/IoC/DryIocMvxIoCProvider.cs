/*
 * Adapts a DryIoc container to the MvvmCross IoC provider interface.
 */
using DryIoc;
using MvvmCross.IoC;

namespace FenvaRex.Mobile.Core.IoC
{
    public class DryIocMvxIoCProvider : IMvxIoCProvider
    {
        private readonly IContainer _container;

        public DryIocMvxIoCProvider(IContainer container)
        {
            _container = container;
        }

        public bool CanResolve(Type type) => _container.IsRegistered(type);

        public object Resolve(Type type) => _container.Resolve(type);

        public T Resolve<T>() where T : class => _container.Resolve<T>();

        public bool TryResolve<T>(out T resolved) where T : class
        {
            // ReturnDefault yields null instead of throwing when the type cannot be resolved.
            resolved = _container.Resolve<T>(IfUnresolved.ReturnDefault);
            return resolved != null;
        }

        public object IoCConstruct(Type type)
        {
            // Registers unknown types against themselves with the container's default reuse. Later
            // calls skip registration and only resolve.
            if (!_container.IsRegistered(type))
                _container.Register(type, type);
            return _container.Resolve(type);
        }
    }
}
