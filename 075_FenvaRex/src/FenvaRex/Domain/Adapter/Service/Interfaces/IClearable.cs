/*
 * Anything holding state that IClearCachesService can wipe on request.
 */
namespace FenvaRex.Domain.Adapter.Service.Interfaces
{
    public interface IClearable
    {
        void Clear();
    }
}
