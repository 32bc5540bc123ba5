// Stands in for DryIoc (not the real library; own code written from its callers).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DryIoc
{
    public static class Registrator
    {
        /// <summary>
        /// A null reuse turns into Transient inside Factory in this stub, while DryIoc falls back
        /// to the default reuse in its container rules, which is Transient unless those rules
        /// change it.
        /// </summary>
        public static void Register<TService, TImplementation>(this IRegistrator registrator, IReuse reuse = null,
            IfAlreadyRegistered? ifAlreadyRegistered = null) where TImplementation : TService =>
            registrator.Register(new Factory(typeof(TImplementation), reuse), typeof(TService), ifAlreadyRegistered);

        public static void Register<TServiceAndImplementation>(this IRegistrator registrator, IReuse reuse = null,
            IfAlreadyRegistered? ifAlreadyRegistered = null) =>
            registrator.Register(new Factory(typeof(TServiceAndImplementation), reuse), typeof(TServiceAndImplementation), ifAlreadyRegistered);

        public static void Register(this IRegistrator registrator, Type serviceType, Type implementationType, IReuse reuse = null,
            IfAlreadyRegistered? ifAlreadyRegistered = null) =>
            registrator.Register(new Factory(implementationType, reuse), serviceType, ifAlreadyRegistered);

        /// <summary>Registers the implementation under itself, its public base classes and interfaces, sharing one factory (one singleton).</summary>
        public static void RegisterMany<TImplementation>(this IRegistrator registrator, IReuse reuse = null,
            IfAlreadyRegistered? ifAlreadyRegistered = null)
        {
            if (!RegisterMany(registrator, typeof(TImplementation), null, reuse, ifAlreadyRegistered))
                throw new InvalidOperationException($"{typeof(TImplementation)} has no service type to register.");
        }

        /// <summary>Registers every concrete class of the assemblies under those of its service types that pass the condition.</summary>
        public static void RegisterMany(this IRegistrator registrator, IEnumerable<Assembly> implTypeAssemblies,
            Func<Type, bool> serviceTypeCondition, IReuse reuse = null, IfAlreadyRegistered? ifAlreadyRegistered = null)
        {
            foreach (var type in implTypeAssemblies.SelectMany(GetLoadedTypes))
                if (type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && !type.IsDefined(typeof(CompilerGeneratedAttribute), false))
                    RegisterMany(registrator, type, serviceTypeCondition, reuse, ifAlreadyRegistered);
        }

        public static void RegisterDelegate<TService>(this IRegistrator registrator, Func<IResolverContext, TService> factoryDelegate,
            IReuse reuse = null, IfAlreadyRegistered? ifAlreadyRegistered = null) =>
            registrator.Register(new Factory(context => factoryDelegate(context), reuse), typeof(TService), ifAlreadyRegistered);

        public static void RegisterDelegate(this IRegistrator registrator, Type serviceType, Func<IResolverContext, object> factoryDelegate,
            IReuse reuse = null, IfAlreadyRegistered? ifAlreadyRegistered = null) =>
            registrator.Register(new Factory(factoryDelegate, reuse), serviceType, ifAlreadyRegistered);

        /// <summary>Runs the action on each new TService the container makes, passing it the resolved TDependency.</summary>
        public static void RegisterDelegate<TService, TDependency>(this IRegistrator registrator, Action<TService, TDependency> action) =>
            registrator.RegisterInitializer(typeof(TService),
                (service, context) => action((TService)service, (TDependency)context.Resolve(typeof(TDependency), IfUnresolved.Throw)));

        public static void RegisterInstance<TService>(this IRegistrator registrator, TService instance,
            IfAlreadyRegistered? ifAlreadyRegistered = null) =>
            registrator.RegisterInstance(typeof(TService), instance, ifAlreadyRegistered);

        public static void RegisterInstance(this IRegistrator registrator, Type serviceType, object instance,
            IfAlreadyRegistered? ifAlreadyRegistered = null)
        {
            if (instance != null && !serviceType.IsInstanceOfType(instance))
                throw new ArgumentException($"The instance is not a {serviceType}.", nameof(instance));
            registrator.Register(new Factory(_ => instance, Reuse.Singleton), serviceType, ifAlreadyRegistered);
        }

        /// <summary>Runs the action on each new instance of TTarget the container makes (once per singleton).</summary>
        public static void RegisterInitializer<TTarget>(this IRegistrator registrator, Action<TTarget, IResolverContext> initialize) =>
            registrator.RegisterInitializer(typeof(TTarget), (target, context) => initialize((TTarget)target, context));

        private static bool RegisterMany(IRegistrator registrator, Type implementationType, Func<Type, bool> serviceTypeCondition,
            IReuse reuse, IfAlreadyRegistered? ifAlreadyRegistered)
        {
            var serviceTypes = implementationType.GetImplementedServiceTypes()
                .Where(t => serviceTypeCondition == null || serviceTypeCondition(t)).ToArray();
            var factory = serviceTypes.Length == 0 ? null : new Factory(implementationType, reuse);
            foreach (var serviceType in serviceTypes)
                registrator.Register(factory, serviceType, ifAlreadyRegistered);
            return factory != null;
        }

        private static IEnumerable<Type> GetLoadedTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
