// Stands in for DryIoc (not the real library; own code written from its callers).
using System;

namespace DryIoc
{
    public interface IResolverContext : IResolver, IDisposable
    {
    }
}
