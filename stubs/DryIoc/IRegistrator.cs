// Stands in for DryIoc (not the real library; own code written from its callers).
using System;

namespace DryIoc
{
    public interface IRegistrator
    {
        void Register(Factory factory, Type serviceType, IfAlreadyRegistered? ifAlreadyRegistered);

        void RegisterInitializer(Type targetType, Action<object, IResolverContext> initialize);

        bool IsRegistered(Type serviceType);
    }
}
