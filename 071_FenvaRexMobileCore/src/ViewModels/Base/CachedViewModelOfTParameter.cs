/*
 * Parameterized counterpart of CachedViewModel: on cache eviction it detaches events and stops all
 * started observers.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public abstract class CachedViewModel<TParameter> : ViewModelBase<TParameter>
    {
        public virtual void RemovedFromCache()
        {
            OnDetachEvents();
            StopObservers(_ => true);
        }
    }
}
