/*
 * DryIoc registration helpers for singletons and for every concrete IMap class found in given
 * assemblies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DryIoc;
using FenvaRex.Domain.Adapter.Maps.Interfaces;

namespace FenvaRex.Mobile.Shared.Infrastructure.IoC.Container.Extensions
{
    public static class ContainerExtensions
    {
        public static void RegisterSingleton<TService, TImplementation>(this IContainer container)
            where TImplementation : TService =>
            container.Register<TService, TImplementation>(Reuse.Singleton);

        /// <summary>
        /// Keep leaves an existing registration for TService in place and ignores this one.
        /// </summary>
        public static void RegisterUnlessRegistered<TService, TImplementation>(this IContainer container)
            where TImplementation : TService =>
            container.Register<TService, TImplementation>(Reuse.Singleton, IfAlreadyRegistered.Keep);

        public static void RegisterMappers(this IContainer container, IEnumerable<Assembly> assemblies)
        {
            // Distinct prevents the same assembly from registering its maps twice. Generic
            // definitions and abstract types are skipped because they cannot be instantiated.
            var mapTypes = assemblies
                .Distinct()
                .SelectMany(assembly => assembly.GetTypes())
                .Where(type => type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition && typeof(IMap).IsAssignableFrom(type));

            foreach (var mapType in mapTypes)
            {
                // AppendNewImplementation adds each map as a further IMap implementation, so all
                // of them can be resolved together.
                container.Register(typeof(IMap), mapType, Reuse.Singleton, IfAlreadyRegistered.AppendNewImplementation);
            }
        }
    }
}
