/*
 * Typed form of IListenerBase; T must be a class with a parameterless constructor.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces
{
    public interface IListenerBase<T> : IListenerBase
        where T : class, new()
    {
    }
}
