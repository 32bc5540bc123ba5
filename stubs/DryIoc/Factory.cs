// Stands in for DryIoc (not the real library; own code written from its callers).
using System;

namespace DryIoc
{
    /// <summary>One registration: how to make the service and how long to keep it. Shared by all service types of a RegisterMany.</summary>
    public sealed class Factory
    {
        internal volatile bool HasInstance;
        internal object Instance;

        public Factory(Type implementationType, IReuse reuse = null)
        {
            if (implementationType == null || !implementationType.IsClass || implementationType.IsAbstract
                || implementationType.ContainsGenericParameters && !implementationType.IsGenericTypeDefinition)
                throw new ArgumentException($"{implementationType} is not a concrete class type that can be constructed.", nameof(implementationType));
            ImplementationType = implementationType;
            Reuse = reuse ?? DryIoc.Reuse.Transient;
        }

        public Factory(Func<IResolverContext, object> factoryDelegate, IReuse reuse = null)
        {
            FactoryDelegate = factoryDelegate ?? throw new ArgumentNullException(nameof(factoryDelegate));
            Reuse = reuse ?? DryIoc.Reuse.Transient;
        }

        public Type ImplementationType { get; }

        public Func<IResolverContext, object> FactoryDelegate { get; }

        public IReuse Reuse { get; }

        public override string ToString() => $"{ImplementationType?.ToString() ?? "delegate"} ({Reuse})";
    }
}
