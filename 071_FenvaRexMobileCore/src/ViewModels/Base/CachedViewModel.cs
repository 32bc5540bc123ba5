namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    /// <summary>A view model kept in a cache between showings; when dropped from the cache it stops its observers and events.</summary>
    public abstract class CachedViewModel : ViewModelBase
    {
        public virtual void RemovedFromCache()
        {
            OnDetachEvents();
            StopObservers(_ => true);
        }
    }
}
