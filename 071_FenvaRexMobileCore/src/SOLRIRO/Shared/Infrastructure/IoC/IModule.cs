/*
 * Contract for a unit that adds its registrations to a DryIoc container when Load is called.
 */
using DryIoc;

namespace SOLRIRO.Shared.Infrastructure.IoC
{
    public interface IModule
    {
        void Load(IContainer container);
    }
}
