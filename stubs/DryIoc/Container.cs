// Stands in for DryIoc (not the real library; own code written from its callers).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace DryIoc
{
    /// <summary>
    /// Registrations may be added at any time. A single Resolve takes the last registration of the service type;
    /// IEnumerable&lt;T&gt;, T[], Func&lt;T&gt; and Lazy&lt;T&gt; are made on demand; constructors take the public constructor
    /// with the most parameters that are all resolvable (or optional). Disposable singletons are disposed with the container.
    /// </summary>
    public class Container : IContainer
    {
        private static readonly Type[] SelfTypes =
            { typeof(IContainer), typeof(IResolverContext), typeof(IResolver), typeof(IRegistrator), typeof(IServiceProvider) };
        private static readonly Type[] CollectionTypes =
            { typeof(IEnumerable<>), typeof(IReadOnlyCollection<>), typeof(IReadOnlyList<>), typeof(ICollection<>), typeof(IList<>) };

        [ThreadStatic] private static HashSet<Factory> _inCreation;

        private readonly object _sync = new object();
        private readonly Dictionary<Type, List<Factory>> _factories = new Dictionary<Type, List<Factory>>();
        private readonly List<KeyValuePair<Type, Action<object, IResolverContext>>> _initializers = new List<KeyValuePair<Type, Action<object, IResolverContext>>>();
        private readonly List<IDisposable> _disposables = new List<IDisposable>();
        private bool _isDisposed;

        public void Register(Factory factory, Type serviceType, IfAlreadyRegistered? ifAlreadyRegistered)
        {
            if (factory.ImplementationType != null && !IsImplementedBy(serviceType, factory.ImplementationType))
                throw new ArgumentException($"{factory.ImplementationType} does not implement {serviceType}.");
            lock (_sync)
            {
                ThrowIfDisposed();
                if (!_factories.TryGetValue(serviceType, out var factories))
                    _factories[serviceType] = factories = new List<Factory>();
                switch (ifAlreadyRegistered ?? IfAlreadyRegistered.AppendNotKeyed)
                {
                    case IfAlreadyRegistered.Throw when factories.Count > 0:
                        throw new InvalidOperationException($"{serviceType} is already registered.");
                    case IfAlreadyRegistered.Keep when factories.Count > 0:
                        return;
                    case IfAlreadyRegistered.Replace:
                        factories.Clear();
                        break;
                    case IfAlreadyRegistered.AppendNewImplementation
                        when factory.ImplementationType != null && factories.Any(f => f.ImplementationType == factory.ImplementationType):
                        return;
                }
                factories.Add(factory);
            }
        }

        public void RegisterInitializer(Type targetType, Action<object, IResolverContext> initialize)
        {
            lock (_sync)
            {
                ThrowIfDisposed();
                _initializers.Add(new KeyValuePair<Type, Action<object, IResolverContext>>(targetType, initialize));
            }
        }

        public bool IsRegistered(Type serviceType) => GetFactories(serviceType).Length > 0;

        public object GetService(Type serviceType) => Resolve(serviceType, IfUnresolved.ReturnDefault);

        /// <summary>
        /// When several registrations exist for the service type, DryIoc with its default rules
        /// throws on a single resolve because it expects one default registration, unless a factory
        /// selector rule is set; this stub picks the last registration instead.
        /// </summary>
        public object Resolve(Type serviceType, IfUnresolved ifUnresolved)
        {
            var factories = GetFactories(serviceType);
            if (factories.Length > 0)
                return GetInstance(factories[factories.Length - 1]);
            if (SelfTypes.Contains(serviceType))
                return this;
            var itemType = serviceType.IsArray ? serviceType.GetElementType() : null;
            if (serviceType.IsGenericType)
            {
                var definition = serviceType.GetGenericTypeDefinition();
                var argument = serviceType.GetGenericArguments()[0];
                if (definition == typeof(Func<>) || definition == typeof(Lazy<>))
                    return GetType().GetMethod(definition == typeof(Func<>) ? nameof(MakeFunc) : nameof(MakeLazy), BindingFlags.NonPublic | BindingFlags.Instance)
                        .MakeGenericMethod(argument).Invoke(this, null);
                if (CollectionTypes.Contains(definition))
                    itemType = argument;
            }
            if (itemType != null)
            {
                var items = ResolveMany(itemType).ToArray();
                var array = Array.CreateInstance(itemType, items.Length);
                Array.Copy(items, array, items.Length);
                return array;
            }
            return ifUnresolved == IfUnresolved.Throw
                ? throw new InvalidOperationException($"Unable to resolve {serviceType}: it is not registered.")
                : null;
        }

        public IEnumerable<object> ResolveMany(Type serviceType) => GetFactories(serviceType).Select(GetInstance).ToList();

        public void Dispose()
        {
            IDisposable[] disposables;
            lock (_sync)
            {
                if (_isDisposed)
                    return;
                _isDisposed = true;
                disposables = _disposables.ToArray();
                _disposables.Clear();
                _factories.Clear();
                _initializers.Clear();
            }
            for (var i = disposables.Length - 1; i >= 0; i--)
                disposables[i].Dispose();
        }

        private Func<T> MakeFunc<T>() => () => (T)Resolve(typeof(T), IfUnresolved.Throw);

        private Lazy<T> MakeLazy<T>() => new Lazy<T>(() => (T)Resolve(typeof(T), IfUnresolved.Throw));

        private Factory[] GetFactories(Type serviceType)
        {
            lock (_sync)
            {
                ThrowIfDisposed();
                if (_factories.TryGetValue(serviceType, out var factories))
                    return factories.ToArray();
                if (!serviceType.IsConstructedGenericType || !_factories.TryGetValue(serviceType.GetGenericTypeDefinition(), out var openFactories))
                    return Array.Empty<Factory>();
                var closed = openFactories.Select(open => Close(open, serviceType.GetGenericArguments())).Where(f => f != null).ToList();
                _factories[serviceType] = closed;
                return closed.ToArray();
            }
        }

        /// <summary>An open generic registration made for the service's type arguments, or null where they break its constraints.</summary>
        private static Factory Close(Factory open, Type[] typeArguments)
        {
            try
            {
                return new Factory(open.ImplementationType.MakeGenericType(typeArguments), open.Reuse);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static bool IsImplementedBy(Type serviceType, Type implementationType)
        {
            if (!implementationType.IsGenericTypeDefinition)
                return serviceType.IsAssignableFrom(implementationType);
            var definitions = implementationType.GetInterfaces().Concat(BaseTypes(implementationType))
                .Where(t => t.IsGenericType).Select(t => t.GetGenericTypeDefinition());
            return serviceType.IsGenericTypeDefinition && definitions.Contains(serviceType);
        }

        private static IEnumerable<Type> BaseTypes(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                yield return t;
        }

        private bool CanResolve(Type type)
        {
            if (type.IsArray || SelfTypes.Contains(type) || IsRegistered(type))
                return true;
            if (!type.IsGenericType)
                return false;
            var definition = type.GetGenericTypeDefinition();
            return definition == typeof(Func<>) || definition == typeof(Lazy<>)
                ? CanResolve(type.GetGenericArguments()[0])
                : CollectionTypes.Contains(definition);
        }

        private object GetInstance(Factory factory)
        {
            if (factory.Reuse.Lifespan == 0)
                return Create(factory);
            if (!factory.HasInstance)
            {
                lock (factory)
                {
                    if (!factory.HasInstance)
                    {
                        var instance = Create(factory);
                        if (instance is IDisposable disposable)
                            lock (_sync)
                                _disposables.Add(disposable);
                        factory.Instance = instance;
                        factory.HasInstance = true;
                    }
                }
            }
            return factory.Instance;
        }

        private object Create(Factory factory)
        {
            var inCreation = _inCreation ??= new HashSet<Factory>();
            if (!inCreation.Add(factory))
                throw new InvalidOperationException($"Recursive dependency detected while creating {factory}.");
            try
            {
                var instance = factory.FactoryDelegate != null ? factory.FactoryDelegate(this) : Construct(factory.ImplementationType);
                KeyValuePair<Type, Action<object, IResolverContext>>[] initializers;
                lock (_sync)
                    initializers = _initializers.ToArray();
                foreach (var initializer in initializers)
                    if (initializer.Key.IsInstanceOfType(instance))
                        initializer.Value(instance, this);
                return instance;
            }
            finally
            {
                inCreation.Remove(factory);
            }
        }

        private object Construct(Type implementationType)
        {
            // With default rules, DryIoc throws when the implementation type has more than one
            // public constructor, unless a constructor selection rule is set; this stub instead
            // tries the constructors from most parameters down and uses the first whose parameters
            // all resolve or have defaults.
            foreach (var constructor in implementationType.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => p.HasDefaultValue || CanResolve(p.ParameterType)))
                    continue;
                var arguments = parameters
                    .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType, IfUnresolved.Throw) : p.DefaultValue).ToArray();
                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            throw new InvalidOperationException(
                $"Unable to resolve {implementationType}: no public constructor has all its parameters resolvable.");
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(nameof(Container));
        }
    }
}
