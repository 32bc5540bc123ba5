// Stands in for DryIoc (not the real library; own code written from its callers).
using System;
using System.Collections.Generic;

namespace DryIoc
{
    public interface IResolver : IServiceProvider
    {
        object Resolve(Type serviceType, IfUnresolved ifUnresolved);

        IEnumerable<object> ResolveMany(Type serviceType);
    }
}
