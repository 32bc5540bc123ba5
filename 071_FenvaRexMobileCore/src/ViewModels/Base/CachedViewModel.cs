/*
 * On eviction from a cache, detaches events and stops every started observer, whatever their stop
 * flags say.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public abstract class CachedViewModel : ViewModelBase
    {
        public virtual void RemovedFromCache()
        {
            OnDetachEvents();
            StopObservers(_ => true);
        }
    }
}
