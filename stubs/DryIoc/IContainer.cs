// Stands in for DryIoc (not the real library; own code written from its callers).
namespace DryIoc
{
    public interface IContainer : IRegistrator, IResolverContext
    {
    }
}
