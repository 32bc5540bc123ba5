/*
 * Contract for a class that registers its Mapster mappings when Register is called.
 */
namespace FenvaRex.Domain.Adapter.Maps.Interfaces
{
    public interface IMap
    {
        void Register();
    }
}
