/*
 * Scans an assembly for interfaces that declare at least one method carrying a Refit HTTP method
 * attribute, and registers each one in a DryIoc container. The client for each interface is
 * resolved lazily from IFenvaRexService and reused as a singleton. An interface that is already
 * registered keeps its existing registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DryIoc;
using Refit;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;

namespace SOLRIRO.FenvaRex.Core.Services
{
    public static class EndpointRegistration
    {
        public static IEnumerable<Type> FindEndpointTypes(Assembly assembly) =>
            assembly.GetTypes().Where(type => type.IsInterface &&
                                              type.GetMethods().Any(method => method.IsDefined(typeof(HttpMethodAttribute), true)));

        public static void RegisterEndpoints(this IRegistrator registrator, Assembly assembly)
        {
            foreach (var endpointType in FindEndpointTypes(assembly))
            {
                registrator.RegisterDelegate(endpointType,
                    context => context.Resolve<IFenvaRexService>().GetEndpoint(endpointType),
                    Reuse.Singleton, IfAlreadyRegistered.Keep);
            }
        }
    }
}
