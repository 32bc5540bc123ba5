namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    /// <summary>A view model with a parameter kept in a cache between showings; when dropped it stops its observers and events.</summary>
    public abstract class CachedViewModel<TParameter> : ViewModelBase<TParameter>
    {
        public virtual void RemovedFromCache()
        {
            OnDetachEvents();
            StopObservers(_ => true);
        }
    }
}
