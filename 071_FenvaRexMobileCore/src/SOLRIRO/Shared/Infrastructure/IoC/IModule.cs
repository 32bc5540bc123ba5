using DryIoc;

namespace SOLRIRO.Shared.Infrastructure.IoC
{
    /// <summary>A group of registrations that loads itself into the app's container.</summary>
    public interface IModule
    {
        void Load(IContainer container);
    }
}
