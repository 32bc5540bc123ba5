/*
 * Registry of IClearable objects that one Clear call wipes together.
 */
namespace FenvaRex.Domain.Adapter.Service.Interfaces
{
    public interface IClearCachesService
    {
        void Register(IClearable clearable);

        void Clear();
    }
}
