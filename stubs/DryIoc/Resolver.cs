// Stands in for DryIoc (not the real library; own code written from its callers).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DryIoc
{
    public static class Resolver
    {
        public static TService Resolve<TService>(this IResolver resolver, IfUnresolved ifUnresolved = IfUnresolved.Throw) =>
            resolver.Resolve(typeof(TService), ifUnresolved) is { } service ? (TService)service : default;

        public static object Resolve(this IResolver resolver, Type serviceType) => resolver.Resolve(serviceType, IfUnresolved.Throw);

        public static IEnumerable<TService> ResolveMany<TService>(this IResolver resolver) =>
            resolver.ResolveMany(typeof(TService)).Cast<TService>();
    }
}
